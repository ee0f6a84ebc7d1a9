/*
 * Looks up an admit card with "UG_Admitcard" for the number typed in txtfrmno. When rows return,
 * it stores the DataSet in Session under dsAdCrd and redirects to Print_Admit_Card_UG.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;

namespace RenroNo.Edit_Panel
{
    public partial class ug_admit : System.Web.UI.Page
    {
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Lanbelio_Examination.Common_Code cc = new Lanbelio_Examination.Common_Code();
        DL_Examination_Registration_Edit_Details obj_Exam_Registration = new DL_Examination_Registration_Edit_Details();
        DataSet dsAdCrd = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtfrmno.Text != "")
                {

                    Cls_Brararel objBA = new Cls_Brararel();
                    dsAdCrd = objBA.BALLB_Admitcard_Brararel("UG_Admitcard", txtfrmno.Text);

                    // No rows, or an exception, leaves the page unchanged with no message.
                    if (dsAdCrd.Tables[0].Rows.Count > 0)
                    {
                        Session["dsAdCrd"] = dsAdCrd;
                        // The relative URL resolves against this page's folder, so the target is
                        // Print_Admit_Card_UG.aspx beside ug_admit.aspx in Edit_Panel, not the one
                        // under AdmitCard.
                        Response.Redirect("Print_Admit_Card_UG.aspx");
                    }
                }
            }

            catch (Exception)
            { }

        }
    }
}
