/*
 * Checks the fee page's hand-off to the payment gateway. The page answers with a form that submits
 * itself, carrying merchant and service codes and an ENCDATA value. The test decrypts ENCDATA and
 * compares the JSON fields inside it. A second page, requested by the same browser, must carry the
 * same encrypted value.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RenroNo.Tests;

public class PaymentTests
{
    private const string Gateway = "https://emitraApp.rajasthan.gov.in/emitraApps/emitraAggregatorR";

    /// <summary>
    /// Matches the input by name whether the page quotes it with single or double quotes.
    /// </summary>
    private static string Field(string html, string name) =>
        Browser.Attribute(Regex.Match(html, "<input[^>]*name='?\"?" + name + "[\"'][^>]*>").Value, "value");

    [Fact]
    public void PayFeesPostsTheEncryptedRequestToEmitra()
    {
        // The page sends its own amount whatever is typed, and the checksum covers the amount sent.
        var browser = new Browser().Get("Payment_Testing_Emitra.aspx").Post("btnpayfees", ("amount", "2.50"));

        Assert.Contains("onload='document.forms[0].submit()'", browser.Html);
        Assert.Contains("action='" + Gateway + "'", browser.Html);
        Assert.Equal("YOUR_MERCHANT_CODE", Field(browser.Html, "MERCHANTCODE"));
        Assert.Equal("YOUR_SERVICE_ID", Field(browser.Html, "SERVICEID"));
        string encrypted = Field(browser.Html, "ENCDATA");

        using var des = TripleDES.Create();
        // The 16-byte MD5 key is two-key Triple-DES: K1 K2 K1.
        byte[] key = MD5.HashData(Encoding.UTF8.GetBytes("YOUR_EMITRA_KEY"));
        // This TripleDES object needs a 24-byte key, so the first eight hash bytes are appended.
        des.Key = key.Concat(key.Take(8)).ToArray();
        byte[] cipher = Convert.FromBase64String(encrypted);
        // Decrypts ECB with PKCS7 padding, the same settings that EncryptDecrypt3DES.encrypt uses.
        var request = JObject.Parse(Encoding.UTF8.GetString(des.DecryptEcb(cipher, PaddingMode.PKCS7)));
        string prn = (string)request["PRN"];
        Assert.Matches("^[0-9]{8}$", prn);
        // The test posted 2.50, but the request carries 1.00, and the revenue head repeats that
        // amount.
        Assert.Equal("1.00", (string)request["AMOUNT"]);
        Assert.Equal("1057-1.00", (string)request["REVENUEHEAD"]);
        Assert.Equal("YOUR_MERCHANT_CODE", (string)request["MERCHANTCODE"]);
        Assert.Equal("YOUR_SERVICE_ID", (string)request["SERVICEID"]);
        Assert.Equal("YOUR_OFFICE_CODE", (string)request["OFFICECODE"]);
        // The checksum is the lower-case hex MD5 of PRN|amount|key. For PRN 12345678, the hashed
        // text begins 12345678|1.00|.
        Assert.Equal(Convert.ToHexStringLower(MD5.HashData(Encoding.ASCII.GetBytes(prn + "|1.00|YOUR_EMITRA_KEY"))), (string)request["CHECKSUM"]);

        var form = browser.Get("Payment_Testing_Emitra_New.aspx");
        Assert.Matches("<form[^>]*id=\"myform\"[^>]*action=\"" + Gateway + "\"", form.Html);
        // The second page must repeat the exact ENCDATA sent to this browser, not a new
        // encryption.
        Assert.Equal(encrypted, Field(form.Html, "ENCDATA"));
        Assert.Equal("YOUR_MERCHANT_CODE", Field(form.Html, "MERCHANTCODE"));
        Assert.Equal("YOUR_SERVICE_ID", Field(form.Html, "SERVICEID"));
    }
}
