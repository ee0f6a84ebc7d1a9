using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RenroNo.Tests;

// Drives the running site as a browser does: keeps cookies, posts a page's form back with its
// hidden fields, inputs and the pressed button, and leaves redirects to the test to read or follow.
public class Browser
{
    public static readonly Uri Site = new(Environment.GetEnvironmentVariable("RENRONO_URL") ?? "http://127.0.0.1:8091/");
    private readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });

    public HttpResponseMessage Response { get; private set; }
    public Uri Url { get; private set; }
    public string Html { get; private set; } = "";
    public Uri Location => Response.Headers.Location == null ? null : new Uri(Url, Response.Headers.Location);

    public Browser Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Url ?? Site, url)));

    public Browser Follow() => Get(Location.ToString());

    // Posts the form back with the button named by its ID; fields are given by control ID too.
    public Browser Post(string button, params (string Id, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
        {
            string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type") ?? "text";
            if (name != null && type != "submit" && !input.Value.Contains("disabled"))
                form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
        }
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            form[select.Groups[1].Value] = Regex.Match(select.Value, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"").Groups[1].Value;
        foreach (var (id, value) in fields)
            form[Name(id)] = value;
        form[Name(button)] = "x";
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(form) });
    }

    // A content page names its controls ctl00$ContentPlaceHolder1$ID.
    private string Name(string id) => Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + id + ")\"").Groups[1].Value;

    public static string Attribute(string tag, string name)
    {
        var match = Regex.Match(tag, "\\s" + name + "=[\"']([^\"']*)[\"']");
        return match.Success ? match.Groups[1].Value : null;
    }

    // The rows of the table with that id, each row's cells joined by '|'.
    public List<string> Rows(string id)
    {
        string table = Regex.Match(Html, "<table[^>]*id=\"[^\"]*" + id + "\".*?</table>", RegexOptions.Singleline).Value;
        return Regex.Matches(table, "<tr.*?</tr>", RegexOptions.Singleline)
            .Select(row => string.Join("|", Regex.Matches(row.Value, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline)
                .Select(cell => WebUtility.HtmlDecode(cell.Groups[1].Value).Trim())))
            .ToList();
    }

    // Form numbers and user names travel in the site's addresses as the Base64 of their UTF-8 bytes.
    public static string Base64(string text) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));

    public byte[] Bytes => Response.Content.ReadAsByteArrayAsync().Result;

    private Browser Send(HttpRequestMessage request)
    {
        Url = request.RequestUri;
        Response = http.Send(request);
        Html = Response.Content.ReadAsStringAsync().Result;
        return this;
    }
}
