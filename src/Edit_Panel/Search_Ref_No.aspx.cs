/*
 * Lets a logged-in user search by form number, see the matches in grddata, and move on to
 * Edit_Details.aspx for that number. Page_Load sends back to the login page anyone who lacks
 * either the Login cookie or the Session["Name"] set by Edit_Login. It also hides btnedit on each
 * request until a search succeeds.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;

namespace RenroNo.Edit_Panel
{
    public partial class Search_Ref_No : System.Web.UI.Page
    {
        DL_RENRONO.Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Lanbelio_Examination.Common_Code cc = new Lanbelio_Examination.Common_Code();
        DL_Examination_Registration_Edit_Details obj_Exam_Registration = new DL_Examination_Registration_Edit_Details();
        System.Data.DataSet dsresult = new System.Data.DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {
            btnedit.Visible = false;
            // Both must be present, so an expired cookie or a new session alone is enough to force
            // a fresh login.
            if (Request.Cookies["Login"] == null || Session["Name"] == null)
            {
                Response.Redirect("Edit_Login.aspx");
            }
        }

        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            string formno = txtfrmno.Text;
            dsresult = obj_Exam_Registration.Search_Ref_No(formno);
            if (dsresult.Tables[0].Rows.Count > 0)
            {
                grddata.DataSource = dsresult.Tables[0];
                grddata.DataBind();
                btnedit.Visible = true;
                // The chained assignment sets both to false, locking the searched number so that
                // btnedit works with the same value.
                txtfrmno.Enabled = btnsubmit.Visible = false;

            }
            else
            {
                grddata.DataSource = null;
                grddata.DataBind();
            }

        }

        protected void btnedit_Click(object sender, EventArgs e)
        {
            string url = "Edit_Details.aspx?frmrefid=" + cc.EncodeTo64(txtfrmno.Text);
            Response.Redirect(url);
        }

        protected void btncanel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Search_Ref_No.aspx");
        }
    }
}
