/*
 * Queries "UG_Admitcard_Brararel_TEST", the same string BED passes, with the form number as typed.
 * On a match it saves the DataSet in Session and redirects to Print_Admit_Card_UG.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;

namespace RenroNo.AdmitCard
{
    public partial class UG_ADMIT_CARD : System.Web.UI.Page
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
                    // Unlike BED, the text is not trimmed, so leading or trailing spaces reach the
                    // lookup unchanged.
                    dsAdCrd = objBA.BALLB_Admitcard_Brararel("UG_Admitcard_Brararel_TEST", txtfromNo.Text);

                    if (dsAdCrd.Tables[0].Rows.Count > 0)
                    {
                        Session["dsAdCrd"] = dsAdCrd;
                        Response.Redirect("Print_Admit_Card_UG.aspx");
                    }
                }
            }

            catch (Exception)
            { }

        }
    }
}
