/*
 * Checks every admit-card search page. A form number of the page's own course family redirects to
 * its print page, which shows the candidate and a row per paper. An empty, unknown or other-family
 * number keeps the browser on the search page. Each seeded form number equals its family name, so
 * one candidate per family serves every page that asks for that family.
 */
using Xunit;

namespace RenroNo.Tests;

public class AdmitCardTests
{
    // Each search page, the course family its procedure answers for, and the print page it leads to.
    public static readonly string[][] Searches =
    {
        new[] { "AdmitCard/BALLB.aspx", "BALLB", "AdmitCard/PrintAdmitcard.aspx" },
        new[] { "AdmitCard/BED.aspx", "UG", "AdmitCard/Print_Admit_Card_BED.aspx" },
        new[] { "AdmitCard/LLB_DLL.aspx", "LLMLLB", "AdmitCard/Print_Admit_Card_LLB_DLL.aspx" },
        new[] { "AdmitCard/LLB_LLM.aspx", "LLB_SEM", "AdmitCard/Print_Admit_Card_LLB_DLL.aspx" },
        new[] { "AdmitCard/PG.aspx", "PG", "AdmitCard/Print_Admit_Card_PG.aspx" },
        new[] { "AdmitCard/PHD.aspx", "PHD", "AdmitCard/Print_Admit_Card_PHD.aspx" },
        new[] { "AdmitCard/SEM_ADMIT_CARD.aspx", "SEM", "AdmitCard/Print_Admit_Card.aspx" },
        new[] { "AdmitCard/UG_ADMIT_CARD.aspx", "UG", "AdmitCard/Print_Admit_Card_UG.aspx" },
        new[] { "Edit_Panel/ug_admit.aspx", "UG", "Edit_Panel/Print_Admit_Card_UG.aspx" },
    };

    private static Browser Search(string page, string formNo)
    {
        var browser = new Browser().Get(page);
        // The edit-panel page names its button and form-number field differently from the
        // admit-card pages.
        return browser.Post(page.StartsWith("Edit") ? "btnsubmit" : "btnSave", (page.StartsWith("Edit") ? "txtfrmno" : "txtfromNo", formNo));
    }

    [Fact]
    public void EachSearchPageShowsItsFamilysCardAndKeepsOthersOnTheSearch()
    {
        Db.Reset();
        // Distinct seeds one candidate per family. The form number and the course are both the
        // family name, so the roll is R plus the family and the name is NAME plus the family.
        foreach (string course in Searches.Select(search => search[1]).Distinct())
            Db.Candidate(course, course, "PART-I", 101, 11, "REGULAR", "A01/I", "A02/");

        foreach (var search in Searches)
        {
            var browser = Search(search[0], search[1]);
            Assert.Equal(new Uri(Browser.Site, search[2]), browser.Location);
            var card = browser.Follow();
            Assert.Contains("NAME " + search[1], card.Html);
            Assert.Contains("R" + search[1], card.Html);
            Assert.Equal(3, card.Rows("grdpapers").Count);
            Assert.Contains("A01|I|HINDI|10/03/2020|10 AM", card.Rows("grdpapers"));
            Assert.Contains("A02||HISTORY|12/03/2020|2 PM", card.Rows("grdpapers"));

            // PHD's own page would accept a PHD form, so it is tried with BALLB instead.
            string otherFamily = search[1] == "PHD" ? "BALLB" : "PHD";
            foreach (string formNo in new[] { "", "NOSUCH", otherFamily })
            {
                browser = Search(search[0], formNo);
                // No Location means no redirect; the page still shows its Form No. prompt.
                Assert.Null(browser.Location);
                Assert.Contains("Form No.", browser.Html);
            }
        }
    }

    [Fact]
    public void MedSemestersOneAndThreeGoToTheSemesterCard()
    {
        Db.Reset();
        Db.Candidate("M1", "PG", "M.ED. SEMESTER I", 101, 11, "REGULAR", "A02/");
        Db.Candidate("M2", "PG", "M.ED. SEMESTER II", 101, 11, "REGULAR", "A02/");
        Db.Candidate("M3", "PG", "M.ED. SEMESTER III", 101, 11, "REGULAR", "A02/");

        Assert.Equal(new Uri(Browser.Site, "AdmitCard/Print_Admit_Card_MEDS.aspx"), Search("AdmitCard/MED.aspx", "M1").Location);
        Assert.Equal(new Uri(Browser.Site, "AdmitCard/Print_Admit_Card_MED.aspx"), Search("AdmitCard/MED.aspx", "M2").Location);
        var card = Search("AdmitCard/MED.aspx", "M3");
        Assert.Equal(new Uri(Browser.Site, "AdmitCard/Print_Admit_Card_MEDS.aspx"), card.Location);
        Assert.Contains("M.ED. SEMESTER III", card.Follow().Html);
    }
}
