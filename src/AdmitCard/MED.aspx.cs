/*
 * Looks up an admit card with "PG_Admitcard_Brararel" and sends the user to one of two print
 * pages, chosen by the YEAR_PART of the first returned row. Every branch stores the DataSet in
 * Session under dsAdCrd before redirecting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;

namespace RenroNo.AdmitCard
{
    public partial class MED : System.Web.UI.Page
    {
        DataSet dsAdCrd = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtfromNo.Text != "")
                {

                    Cls_Brararel objBA = new Cls_Brararel();
                    dsAdCrd = objBA.BALLB_Admitcard_Brararel("PG_Admitcard_Brararel", txtfromNo.Text);

                    if (dsAdCrd.Tables[0].Rows.Count > 0)
                    {
                        // The comparison is exact and case-sensitive, and it looks only at the
                        // first row. "M.ED. SEMESTER I" and "M.ED. SEMESTER III" go to
                        // Print_Admit_Card_MEDS.aspx. Any other value, for example "M.ED. SEMESTER
                        // II" or a DBNull (whose ToString gives an empty string), falls through to
                        // Print_Admit_Card_MED.aspx. A missing YEAR_PART column throws and is
                        // swallowed by the catch.
                        if (dsAdCrd.Tables[0].Rows[0]["YEAR_PART"].ToString() == "M.ED. SEMESTER I")
                        {
                            Session["dsAdCrd"] = dsAdCrd;
                            Response.Redirect("Print_Admit_Card_MEDS.aspx");
                        }
                        else if (dsAdCrd.Tables[0].Rows[0]["YEAR_PART"].ToString() == "M.ED. SEMESTER III")
                        {
                            Session["dsAdCrd"] = dsAdCrd;
                            Response.Redirect("Print_Admit_Card_MEDS.aspx");
                        }
                        else
                        {
                            Session["dsAdCrd"] = dsAdCrd;
                            Response.Redirect("Print_Admit_Card_MED.aspx");
                        }
                    }
                }
            }

            catch (Exception)
            { }

        }

    }
}
