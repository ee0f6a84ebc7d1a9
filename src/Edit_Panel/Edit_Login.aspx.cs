/*
 * Checks a username and password through Validate_Login and treats any returned row as a
 * successful login. On success it sets a one-day Login cookie and Session["Name"], the two values
 * Search_Ref_No checks for. It then shows an alert and navigates to Search_Ref_No.aspx with the
 * username from the row, passed through cc.EncodeTo64. With no rows it writes an alert instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;

namespace RenroNo.Edit_Panel
{
    public partial class Edit_Login : System.Web.UI.Page
    {
        DL_RENRONO.Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Lanbelio_Examination.Common_Code cc = new Lanbelio_Examination.Common_Code();
        DL_Examination_Registration_Edit_Details obj_Exam_Registration = new DL_Examination_Registration_Edit_Details();
        System.Data.DataSet dsresult = new System.Data.DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btncanel_Click(object sender, EventArgs e)
        {
            string usename = txtusername.Text;
            string pass = txtpassword.Text;
            // The raw text of both boxes is passed on, and an empty username or password is not
            // checked here.
            dsresult = obj_Exam_Registration.Validate_Login(usename, pass);
            if (dsresult.Tables[0].Rows.Count > 0)
            {
                HttpCookie Login = new HttpCookie("Login");
                Login["Name"] = txtusername.Text;
                Session["Name"] = txtusername.Text;
                Login.Expires = DateTime.Now.AddDays(1);
                Response.Cookies.Add(Login);
                // The name shown and put in the URL comes from the Username column of the first
                // row, not from the text box.
                ViewState["Username"] = dsresult.Tables[0].Rows[0]["Username"].ToString();
                this.ShowMessageBox("Credentails has been verified successfully  for : " + ViewState["Username"].ToString(), ViewState["Username"].ToString());
            }
            else
            {
                Response.Write("<script>alert('Wrong Details');</script>");
            }

        }

        private void ShowMessageBox(string Message, string Vaule)
        {
            System.Web.UI.WebControls.Label oLbl = new System.Web.UI.WebControls.Label();
            oLbl.Text = "<script language='javascript'>" + Environment.NewLine +
                    "window.alert('" + HttpUtility.JavaScriptStringEncode(Message) + "');window.location = 'Search_Ref_No.aspx?username=" + HttpUtility.JavaScriptStringEncode(cc.EncodeTo64(Vaule)) + "';</script>";
            this.Page.Controls.Add(oLbl);
        }
    }
}
