/*
 * Shows three count tables on the first, non-postback load of the page. One call to
 * CountCollegeStudentType returns a DataSet. If its first table has rows, tables 2, 1 and 3 are
 * bound to grddata, GridView1 and GridView2; otherwise all three grids are bound to null and
 * render empty. Postbacks do not query or bind again.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Lanbelio_Examination;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using DL_RENRONO;


namespace RenroNo
{
    public partial class CountYearSType : System.Web.UI.Page
    {
        DataSet dsresult = new DataSet();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Common_Code cc = new Common_Code();
        DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {

                dsresult = obj_Exam_Registration.CountCollegeStudentType();

                // Table 0 only serves as the row check; its own contents are not bound on this
                // page.
                if (dsresult.Tables[0].Rows.Count > 0)
                {

                    grddata.DataSource = dsresult.Tables[2];
                    grddata.DataBind();
                   GridView1.DataSource = dsresult.Tables[1];
                    GridView1.DataBind();
                    GridView2.DataSource = dsresult.Tables[3];
                    GridView2.DataBind();
                }
                else
                {
                    grddata.DataSource = null;
                    grddata.DataBind();
                     GridView1.DataSource = null;
                    GridView1.DataBind();
                    GridView2.DataSource = null;
                    GridView2.DataBind();
                }
            }
            else
            {
            }

        }
        protected void btnstatus_Click(object sender, EventArgs e)
        {
            // A redirect makes the browser issue a fresh GET, so IsPostBack is false on arrival
            // and the counts are queried and bound again.
            Response.Redirect("CountYearSType.aspx");

        }

        
    }
}
