/*
 * Checks the edit panel's log-in and the search behind it. A good log-in sets a Login cookie and
 * sends the editor on by script, with the user name in Base64. LogIn inserts the editor row every
 * time it is called, so each call follows a Reset.
 */
using Xunit;

namespace RenroNo.Tests;

public class EditPanelTests
{
    private static Browser LogIn(string password)
    {
        Db.Exec("INSERT INTO Edit_Login VALUES ('editor', 'secret')");
        // On this page the log-in button's ID is btncanel.
        return new Browser().Get("Edit_Panel/Edit_Login.aspx").Post("btncanel", ("txtusername", "editor"), ("txtpassword", password));
    }

    [Fact]
    public void LogInChecksThePasswordAndSendsTheEditorToTheSearch()
    {
        Db.Reset();
        var browser = LogIn("wrong");
        Assert.Contains("alert('Wrong Details')", browser.Html);
        // A wrong password must not set any Login cookie.
        Assert.DoesNotContain("Login=", browser.Response.Headers.ToString());

        Db.Reset();
        browser = LogIn("secret");
        Assert.Contains(browser.Response.Headers.GetValues("Set-Cookie"), cookie => cookie.StartsWith("Login=Name=editor"));
        Assert.Contains("window.alert('Credentails has been verified successfully  for : editor')", browser.Html);
        Assert.Contains("window.location = 'Search_Ref_No.aspx?username=" + Browser.Base64("editor") + "'", browser.Html);
    }

    [Fact]
    public void SearchBehindTheLogInShowsTheFormAndLeadsToItsEdit()
    {
        Db.Reset();
        Db.Candidate("F1", "UG", "B.A. PART-I", 101, 11, "REGULAR");
        // Without the cookie, the search page redirects to the log-in.
        Assert.Equal(new Uri(Browser.Site, "Edit_Panel/Edit_Login.aspx"), new Browser().Get("Edit_Panel/Search_Ref_No.aspx").Location);

        var browser = LogIn("secret").Get("Search_Ref_No.aspx?username=" + Browser.Base64("editor"));
        Assert.DoesNotContain("btnedit", browser.Html);
        // Post updates this same browser, so the checks that follow read the result page.
        browser.Post("btnsubmit", ("txtfrmno", "F1"));
        Assert.Equal(new[] { "Form_No|Roll_No|Student_Name|Father_Name|Year_Part|College_Name", "F1|RF1|NAME F1|FATHER F1|B.A. PART-I|RIVER COLLEGE" }, browser.Rows("grddata"));
        // After a match the form-number field is disabled and the search button is gone, leaving
        // only edit and cancel.
        Assert.Matches("<input[^>]*txtfrmno[^>]*disabled", browser.Html);
        Assert.DoesNotContain("btnsubmit", browser.Html);
        // Edit leads to Edit_Details with the Base64 form number as frmrefid.
        Assert.Equal(new Uri(Browser.Site, "Edit_Panel/Edit_Details.aspx?frmrefid=" + Browser.Base64("F1")), browser.Post("btnedit").Location);

        browser.Get("Search_Ref_No.aspx").Post("btnsubmit", ("txtfrmno", "F1"));
        // Cancel redirects back to the search, which comes back with an empty field that is no
        // longer disabled.
        Assert.Equal(new Uri(Browser.Site, "Edit_Panel/Search_Ref_No.aspx"), browser.Post("btncanel").Location);
        browser.Follow();
        Assert.Matches("<input type=\"text\" name=\"[^\"]*txtfrmno\" id=\"[^\"]*\" />", browser.Html);

        // An unknown number gives a grid with no rows and no edit button.
        browser.Post("btnsubmit", ("txtfrmno", "NOSUCH"));
        Assert.Empty(browser.Rows("grddata"));
        Assert.DoesNotContain("btnedit", browser.Html);
    }
}
