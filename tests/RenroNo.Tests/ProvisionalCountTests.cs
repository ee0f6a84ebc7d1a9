/*
 * Checks the provisional certificate and the candidate count pages. The seed has F1 and F2 of
 * college 101 and F3 of 202; F1 and F3 take the viva-voce paper V01. The certificate test follows
 * the log-in redirect and reads its grids by ID. The count tests compare grid rows on both count
 * pages, in the Word and Excel exports, and in the viva list.
 */
using System.Text;
using Xunit;

namespace RenroNo.Tests;

public class ProvisionalCountTests
{
    private static void Candidates()
    {
        Db.Reset();
        Db.Candidate("F1", "UG", "B.A. PART-I", 101, 11, "REGULAR", "A01/I", "V01/");
        Db.Candidate("F2", "UG", "B.A. PART-II", 101, 22, "PRIVATE", "A01/I");
        Db.Candidate("F3", "UG", "B.A. PART-I", 202, 22, "REGULAR", "V01/");
    }

    [Fact]
    public void ProvisionalCertificateShowsTheCandidateAndBothGrids()
    {
        Candidates();
        // F9 has no papers; its two qualification rows, one COMP and one PART, fill the two grids.
        int id = Db.Candidate("F9", "UG", "B.A. PART-I", 202, 11, "REGULAR");
        Db.Exec("INSERT INTO Provisional_Qualification VALUES (@p0, 'COMP', 'ENGLISH', 100, 61, 'PASS'), (@p0, 'PART', 'HINDI', 100, 72, 'PASS')", id);

        var browser = new Browser().Get("ProvisionalLogin.aspx").Post("btnreprint", ("txtfrmrefno", "F9"));
        Assert.Equal(new Uri(Browser.Site, "Provisional.aspx?formno=" + Browser.Base64("F9")), browser.Location);
        browser.Follow();
        // F9 is registered in B.A. PART-I, yet the certificate must show B.A. PART-II, along with
        // today's date as dd/MM/yyyy.
        foreach (string text in new[] { "NAME F9", "FATHER F9", "MOTHER F9", "RF9", "EF9", "HILL COLLEGE", "B.A. PART-II", "SRF9", DateTime.Now.ToString("dd/MM/yyyy") })
            Assert.Contains(text, browser.Html);
        Assert.Equal(new[] { "Subject|Max_Marks|Marks_Obtained|Result", "ENGLISH|100|61|PASS" }, browser.Rows("grdcomp1"));
        Assert.Equal(new[] { "Subject|Max_Marks|Marks_Obtained|Result", "HINDI|100|72|PASS" }, browser.Rows("grdpart1"));

        // Another student's number in the address leads back to the log-in, not to that student.
        browser.Get("Provisional.aspx?formno=" + Browser.Base64("F1"));
        // The form number in the address must be the one this browser's log-in found; any other
        // number redirects.
        Assert.Equal(new Uri(Browser.Site, "ProvisionalLogin.aspx"), browser.Location);
        Assert.DoesNotContain("NAME F1", browser.Html);

        // A form deleted after the log-in found it gives an empty certificate, not an error.
        Db.Exec("DELETE FROM Exam_Registration WHERE Form_No = 'F9'");
        // The address still names F9, so the page answers OK but shows no candidate.
        Assert.Equal(System.Net.HttpStatusCode.OK, browser.Get("Provisional.aspx?formno=" + Browser.Base64("F9")).Response.StatusCode);
        Assert.DoesNotContain("NAME F9", browser.Html);

        // An unknown number gives no redirect.
        Assert.Null(browser.Get("ProvisionalLogin.aspx").Post("btnreprint", ("txtfrmrefno", "NOSUCH")).Location);
    }

    [Fact]
    public void BothCountPagesCountCandidatesByCollegeYearPartAndType()
    {
        Db.Reset();
        // With no candidates, the page renders no table at all.
        Assert.DoesNotContain("<table", new Browser().Get("CountYearSType.aspx").Html);
        Candidates();

        foreach (string page in new[] { "CountYearSType.aspx", "CountYearSType310820.aspx" })
        {
            var browser = new Browser().Get(page);
            Assert.Equal(new[] { "College_Code|College_Name|Candidates", "101|RIVER COLLEGE|2", "202|HILL COLLEGE|1" }, browser.Rows("GridView1"));
            Assert.Equal(new[] { "Year_Part|Student_Type|Candidates", "B.A. PART-I|REGULAR|2", "B.A. PART-II|PRIVATE|1" }, browser.Rows("grddata"));
            Assert.Equal(new[] { "Student_Type|Candidates", "PRIVATE|1", "REGULAR|2" }, browser.Rows("GridView2"));
        }
    }

    [Fact]
    public void CountsExportToWordExcelAndPdf()
    {
        // With no candidates yet, each export still gives its file.
        Db.Reset();
        // Each export must still answer OK on an empty database.
        foreach (string button in new[] { "btnExportToWord", "btnExportToExcel", "btnExportToPDF" })
            Assert.Equal(System.Net.HttpStatusCode.OK, new Browser().Get("CountYearSType310820.aspx").Post(button).Response.StatusCode);

        Candidates();
        var browser = new Browser().Get("CountYearSType310820.aspx");

        foreach (var (button, file) in new[] { ("btnExportToWord", ".doc"), ("btnExportToExcel", ".xls") })
        {
            // The Word and Excel exports must carry grddata as HTML table rows that Rows can read,
            // identical to the page's own grid.
            var export = new Browser().Get("CountYearSType310820.aspx").Post(button);
            Assert.EndsWith(file, export.Response.Content.Headers.ContentDisposition.FileName);
            Assert.Equal(browser.Rows("grddata"), export.Rows("grddata"));
        }
        var pdf = browser.Post("btnExportToPDF");
        Assert.EndsWith(".pdf", pdf.Response.Content.Headers.ContentDisposition.FileName);
        // Latin-1 maps every byte to one character, so the PDF's header and its final %%EOF line
        // can be checked as text.
        string text = Encoding.Latin1.GetString(pdf.Bytes);
        Assert.StartsWith("%PDF-", text);
        Assert.EndsWith("%%EOF\n", text);
    }

    [Fact]
    public void VivaVoceListsOnlyTheCandidatesOfAVivaPaper()
    {
        Candidates();
        // Only F1 and F3 hold V01, the viva paper; F2's HINDI paper is left out. The subject shows
        // as its code joined to its name.
        Assert.Equal(new[] { "Roll_No|Student_Name|Exam|Subject|College_Name", "RF1|NAME F1|M.A.|V01-VIVA-VOCE|RIVER COLLEGE", "RF3|NAME F3|M.A.|V01-VIVA-VOCE|HILL COLLEGE" },
            new Browser().Get("VIVAVOCE.aspx").Rows("GridView1"));
    }
}
