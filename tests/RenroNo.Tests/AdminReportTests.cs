/*
 * Drives the admin report pages against freshly seeded data and checks the report files they link
 * to, the schedule workbook and the Admin_Report_Path rows. Each test resets the data, posts the
 * page through Browser, and follows the hlinkpath link to read the written report as text.
 * Multi-page reports are split on form feeds. Counts are matched with whitespace-tolerant
 * patterns.
 */
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Xunit;

namespace RenroNo.Tests;

public class AdminReportTests
{
    /// <summary>
    /// The site's folder on disk; by default it is relative to the test build output. The tests
    /// look here for files that a report might have written under Admin.
    /// </summary>
    private static readonly string Site = Environment.GetEnvironmentVariable("RENRONO_SITE") ?? "../../../../../src";

    // College 101 has RF1 (Part I, centre 11) and RF2 (Part II, centre 22); college 202 has RF3
    // (Part I, centre 22) and RF4 (Part II, centre 11).
    private static void Candidates()
    {
        Db.Reset();
        Db.Candidate("F1", "UG", "B.A. PART-I", 101, 11, "REGULAR", "A01/I", "A01/II", "A02/");
        Db.Candidate("F2", "UG", "B.A. PART-II", 101, 22, "PRIVATE", "A01/I", "A01/II");
        Db.Candidate("F3", "UG", "B.A. PART-I", 202, 22, "REGULAR", "A01/I");
        Db.Candidate("F4", "UG", "B.A. PART-II", 202, 11, "REGULAR", "A01/I");
    }

    // Follows the page's report link and returns the file it opens.
    private static string Report(Browser browser)
    {
        // The href is resolved against the page's own address, so a relative link such as
        // Reports/… lands under Admin/.
        string href = Browser.Attribute(Regex.Match(browser.Html, "<a[^>]*hlinkpath[^>]*>").Value, "href");
        Assert.NotNull(href);
        // A fresh Browser fetches the file, so the page's browser keeps its HTML and form fields
        // for later posts.
        return new Browser().Get(new Uri(browser.Url, href).ToString()).Html;
    }

    [Fact]
    public void QpStatementHasAPagePerSubjectWithItsCentreCounts()
    {
        Candidates();
        var browser = new Browser().Get("Admin/QP_UG.aspx");

        // RemoveEmptyEntries drops the empty piece left after a trailing form feed, so the count
        // is the number of real pages.
        string[] pages = Report(browser).Split('\f', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(2, pages.Length);
        Assert.Contains("SUBJECT : (A01)-HINDI", pages[0]);
        // CENTRE ONE takes HINDI from RF1 (Part I) and RF4 (Part II): one candidate in each part,
        // two in all. CENTRE TWO has the same split with RF3 and RF2.
        Assert.Matches(@"1\s+11\s+CENTRE ONE\s+1\s+1\s+0\s+2\s+3\s", pages[0]);
        Assert.Matches(@"2\s+22\s+CENTRE TWO\s+1\s+1\s+0\s+2\s+3\s", pages[0]);
        Assert.Matches(@"SUBJECT TOTAL :\s+2\s+2\s+0\s+4\s+6\s", pages[0]);
        Assert.Contains("SUBJECT : (A02)-HISTORY", pages[1]);
        Assert.DoesNotContain("CENTRE TWO", pages[1]);
        Assert.Matches(@"SUBJECT TOTAL :\s+1\s+0\s+0\s+1\s+1\s", pages[1]);
        Assert.Equal(1L, Db.Exec("SELECT count(*) FROM Admin_Report_Path WHERE Course = 'UGQPREPORTADMIN'"));
    }

    [Fact]
    public void ScheduleWorkbookCountsCentresAndCandidatesPerDate()
    {
        Candidates();
        var browser = new Browser().Get("Admin/AdminDashboard.aspx").Post("btnschedule");

        Assert.Contains("DateScheduleCount.xlsx", browser.Response.Content.Headers.ContentDisposition.ToString());
        using var book = new XLWorkbook(new MemoryStream(browser.Bytes));
        var rows = book.Worksheet("DateSchedule").RowsUsed()
            .Select(row => string.Join("|", row.Cells(1, 4).Select(cell => cell.GetFormattedString()))).ToList();
        // A header plus three date rows. 10 AM on 10 March is A01/I for all four candidates at
        // both centres (2|4). The next 10 AM is A01/II for RF1 and RF2 (2|2). 2 PM is HISTORY for
        // RF1 only (1|1). Only the line endings are compared, so the date's cell format does not
        // matter.
        Assert.Equal(4, rows.Count);
        Assert.Equal("Exam_Date|Exam_Time|Centres|Candidates", rows[0]);
        Assert.EndsWith("10 AM|2|4", rows[1]);
        Assert.EndsWith("10 AM|2|2", rows[2]);
        Assert.EndsWith("2 PM|1|1", rows[3]);
    }

    [Fact]
    public void EachCollegeReportIsWrittenWithThatCollegesRowsAndLinked()
    {
        Candidates();
        var browser = new Browser().Get("Admin/AdminDashboard.aspx");

        // College 101 alone: CENTRE ONE counts RF1 once for each of its two subjects (2 Part I).
        // CENTRE TWO counts RF2 once for HINDI (1 Part II).
        string returns = Report(browser.Post("BTNREPORT", ("TXTCOLLEGECODE", "101"), ("DDLREPORT", "1")));
        Assert.Matches(@"CENTRE : CENTRE ONE[\s\S]*CENTRE TOTAL :\s+2\s+0\s+0\s+2\s+3\s", returns);
        Assert.Matches(@"CENTRE : CENTRE TWO[\s\S]*CENTRE TOTAL :\s+0\s+1\s+0\s+1\s+2\s", returns);
        // Reports 2 to 4 must list both of 101's roll numbers and none of college 202's RF3.
        foreach (string report in new[] { "2", "3", "4" })
        {
            string text = Report(browser.Post("BTNREPORT", ("TXTCOLLEGECODE", "101"), ("DDLREPORT", report)));
            Assert.Contains("RF1", text);
            Assert.Contains("RF2", text);
            Assert.DoesNotContain("RF3", text);
        }
        // Four reports were posted, and each stored one path row.
        Assert.Equal(4L, Db.Exec("SELECT count(*) FROM Admin_Report_Path"));

        // Two admins at once: a long roll list of 101 keeps its own code while 202's are run.
        Db.Exec("INSERT INTO Exam_Registration (Form_No, Roll_No, Student_Name_English, Student_Type, Course, Year_Part, College_Code, VCode) "
            + "SELECT 'B' || g, 'RB' || g, 'BIG ' || g, 'REGULAR', 'UG', 'B.A. PART-I', 101, 11 FROM generate_series(1, 3000) g");
        var other = new Browser().Get("Admin/AdminDashboard.aspx");
        // The slow roll list of 101 runs on another thread while a second browser posts 202's roll
        // list again and again. The loop ends when the first finishes, or after 1000 posts.
        var rollList = Task.Run(() => browser.Post("BTNREPORT", ("TXTCOLLEGECODE", "101"), ("DDLREPORT", "4")));
        for (int i = 0; i < 1000 && !rollList.IsCompleted; i++)
            other.Post("BTNREPORT", ("TXTCOLLEGECODE", "202"), ("DDLREPORT", "4"));
        // The finished roll list must still link to 101's file, and that file must hold the last
        // of the 3000 added candidates.
        Assert.Contains("Reports/101_ROLL_LIST_", rollList.Result.Html);
        Assert.Contains("RB3000", Report(rollList.Result));
    }

    [Fact]
    public void AReportNeedsAChoiceAndACodeThatStaysInsideReports()
    {
        Candidates();
        var browser = new Browser().Get("Admin/AdminDashboard.aspx");
        Assert.Contains("Please select report option and enter college code", browser.Post("BTNREPORT", ("TXTCOLLEGECODE", "101")).Html);
        // The page is fetched again first, so the college code from the previous post is not sent
        // back. The relative name resolves under Admin/.
        Assert.Contains("Please select report option and enter college code", browser.Get("AdminDashboard.aspx").Post("BTNREPORT", ("DDLREPORT", "4")).Html);

        foreach (string report in new[] { "1", "3", "4" })
        {
            // The code "../x" is tried with reports 1, 3 and 4. The message is checked only for 3
            // and 4, but none of the three may write an x_* file into Admin or store a path row.
            browser.Get("AdminDashboard.aspx").Post("BTNREPORT", ("TXTCOLLEGECODE", "../x"), ("DDLREPORT", report));
            if (report != "1")
                Assert.Contains("Invalid college code.", browser.Html);
        }
        Assert.Empty(Directory.GetFiles(Path.Combine(Site, "Admin"), "x_*"));
        Assert.Equal(0L, Db.Exec("SELECT count(*) FROM Admin_Report_Path"));
    }

    [Fact]
    public void AttendanceSheetsCloseWithOneFooterEach()
    {
        // 35 candidates each take HISTORY and HINDI at the same centre and college, so each
        // subject exactly fills one sheet.
        Db.Reset();
        // 35 candidates fill one sheet exactly (a 10-line header and 35 lines): a sheet of HISTORY
        // and, last, a sheet of HINDI.
        for (int i = 10; i < 45; i++)
        {
            Db.Candidate("H" + i, "UG", "B.A. PART-I", 101, 11, "REGULAR", "A02/");
            Db.Candidate("J" + i, "UG", "B.A. PART-I", 101, 11, "REGULAR", "A01/I");
        }
        var browser = new Browser().Get("Admin/AdminDashboard.aspx");

        string[] sheets = Report(browser.Post("BTNREPORT", ("TXTCOLLEGECODE", "101"), ("DDLREPORT", "3"))).Split('\f', StringSplitOptions.RemoveEmptyEntries);
        // Exactly two sheets, each with one header and one footer, show that a subject filling its
        // sheet ends there.
        Assert.Equal(2, sheets.Length);
        Assert.All(sheets, sheet => Assert.Single(Regex.Matches(sheet, "ATTENDANCE SHEET")));
        Assert.All(sheets, sheet => Assert.Single(Regex.Matches(sheet, "Signature & Seal")));
        // RH44 and RJ44 are the last candidates of each subject. The HISTORY sheet comes first,
        // and each sheet holds its whole subject.
        Assert.Contains("RH44", sheets[0]);
        Assert.Contains("RJ44", sheets[1]);
    }
}
