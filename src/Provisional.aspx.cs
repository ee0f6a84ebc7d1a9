/*
 * Shows a student's provisional certificate for the form number passed in the query string.
 * Page_Load decodes that number and redirects to ProvisionalLogin unless it equals the one
 * ProvisionalLogin stored in Session["formno"]; on the first request it then calls bindData.
 * bindData fills the labels from the first detail row, works out the next year's course name from
 * the exam name and calls bindQualificationData. bindQualificationData reads the registration id
 * that bindData left in a hidden field and binds the two qualification grids. Each of the two
 * steps replaces Session["ds"] with its own DataSet.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Lanbelio_Examination;
using System.Data;
using System.Data.SqlClient;

using DL_RENRONO;


namespace RenroNo
{
    public partial class Provisional : System.Web.UI.Page
    {

        Common_Code clsObj = new Common_Code();
        DataSet ds = new DataSet();
        public string txnid1 = string.Empty;
        private DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        string GetRegistration = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The printed date uses the server clock in day/month/four-digit-year form.
            lblCurrentDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["formno"].ToString());
            // Only the form number that this visitor's own log-in found is shown.
            if (Convert.ToString(Session["formno"]) != GetRegistration)
            {
                // With no session value, Convert.ToString gives an empty string, so any non-empty
                // form number in the link sends the visitor to log in again.
                Response.Redirect("ProvisionalLogin.aspx");
            }
            if (!IsPostBack)
            {
                if (GetRegistration != null)
                {
                    bindData();
                }
                else
                {
                }
            }
            else
            {
                // Any postback is sent to Login.aspx, so this page only displays data and does not
                // handle its own form posts.
                Response.Redirect("Login.aspx");
            }
        }
        public void bindData()
        {

            DataSet ds = new DataSet();
            string formno = GetRegistration;
            // The DataSet is also stored in session; bindQualificationData overwrites the same key
            // later in this request.
            Session["ds"] = ds = obj_Examination_Registration.ViewProvisionalDetail(formno);

            // Nothing is filled in when the lookup returns no table or no rows, and only the first
            // row is used when there are several.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // This must be set before bindQualificationData runs, because that method reads
                // the registration id back from this hidden field.
                hndPK_Registration_ID.Value = ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString();
                lblExamName.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();

                lblRollNo.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                lblEnrollment.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();
                lblStudentName.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                lblCategory.Text = ds.Tables[0].Rows[0]["Category"].ToString();
                lblFatherName.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                lblMedium.Text = ds.Tables[0].Rows[0]["Medium"].ToString();
                lblMotherName.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                lblCollegeName.Text = ds.Tables[0].Rows[0]["College_Name"].ToString();

                // Maps a first-year or previous-year exam name to the following year by exact
                // text; for example, "B.A. PART-I" gives "B.A. PART-II". Any other name, even one
                // that differs only in spacing, leaves lblNextYear as it was.
                if (lblExamName.Text == "B.A. PART-I")
                {
                    lblNextYear.Text = "B.A. PART-II";
                }
                else if (lblExamName.Text == "B.C.A. PART-I")
                {
                    lblNextYear.Text = "B.C.A. PART-II";
                }
                else if (lblExamName.Text == "B.COM. PART-I")
                {
                    lblNextYear.Text = "B.COM. PART-II";
                }
                else if (lblExamName.Text == "B.SC. PART-I")
                {
                    lblNextYear.Text = "B.SC. PART-II";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) BUSINESS ADMINISTRATION")
                {
                    lblNextYear.Text = "M.COM. (FINAL) BUSINESS ADMINISTRATION";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS) ENGLISH")
                {
                    lblNextYear.Text = "M.A.(FINAL) ENGLISH";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)ECONOMICS")
                {
                    lblNextYear.Text = "M.A.(FINAL)ECONOMICS";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)HINDI")
                {
                    lblNextYear.Text = "M.A.(FINAL)HINDI";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)HISTORY")
                {
                    lblNextYear.Text = "M.A.(FINAL)HISTORY";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)PHILOSOPHY")
                {
                    lblNextYear.Text = "M.A.(FINAL)PHILOSOPHY";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)POLITICAL SCIENCE")
                {
                    lblNextYear.Text = "M.A.(FINAL)POLITICAL SCIENCE";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)PUBLIC ADMINISTRATION")
                {
                    lblNextYear.Text = "M.A.(FINAL)PUBLIC ADMINISTRATION";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)SANSKRIT")
                {
                    lblNextYear.Text = "M.A.(FINAL)SANSKRIT";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)SOCIOLOGY")
                {
                    lblNextYear.Text = "M.A.(FINAL)SOCIOLOGY";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) ACCOUNTANCY & BUSINESS STATISTICS")
                {
                    lblNextYear.Text = "M.COM. (FINAL) ACCOUNTANCY & BUSINESS STATISTICS";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) EAFM")
                {
                    lblNextYear.Text = "M.COM. (FINAL) EAFM";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) BOTANY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) BOTANY";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) CHEMISTRY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) CHEMISTRY";

                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) PHYSICS")
                {
                    lblNextYear.Text = "M.SC.(FINAL) PHYSICS";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) ZOOLOGY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) ZOOLOGY";
                }

                lblSrno.Text = ds.Tables[0].Rows[0]["ProvisionalSrNo"].ToString();
                // This call comes last, so the registration id above is already in place when it
                // runs.
                bindQualificationData();
            }
        }

        public void bindQualificationData()
        {

            DataSet ds = new DataSet();
            string regid = hndPK_Registration_ID.Value;
            Session["ds"] = ds = obj_Examination_Registration.provisionalqualification(regid);
            // Only Tables.Count is checked here. When any table is present, table 0 is bound to
            // grdcomp1 and table 1 to grdpart1.
            if (ds.Tables.Count > 0)
            {
                grdcomp1.DataSource = ds.Tables[0];
                grdcomp1.DataBind();


                grdpart1.DataSource = ds.Tables[1];
                grdpart1.DataBind();


            }
            else
            {
                // Binding null clears the grids so they render with no rows.
                grdcomp1.DataSource = null;
                grdcomp1.DataBind();

                grdpart1.DataSource = null;
                grdpart1.DataBind();

            }

        }




    }
}
