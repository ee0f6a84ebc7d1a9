/*
 * Looks up a provisional record by the number typed into txtfrmrefno. When a record is found, its
 * Form_No is stored in Session["formno"] and the browser is redirected to Provisional.aspx with
 * that number encoded in the query string, and Provisional checks that the two values agree.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Lanbelio_Examination;
using DL_RENRONO;
namespace RenroNo
{
    public partial class ProvisionalLogin : System.Web.UI.Page
    {
        cls_payment_icici obj = new cls_payment_icici();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Common_Code cc = new Common_Code();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        DataSet dsresult = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {


        }

        protected void btnreprint_Click(object sender, EventArgs e)
        {
            string getformno = txtfrmrefno.Text;
            dsresult = obj_Exam_Registration.getprovisionaldata(getformno);
            if (dsresult.Tables[0].Rows.Count > 0)
            {
                // The Form_No from the database replaces the typed text, so the session and the
                // link both hold the stored value. When no row is found, nothing happens and the
                // page simply re-renders.
                getformno = dsresult.Tables[0].Rows[0]["Form_No"].ToString();
                Session["formno"] = getformno;
                Response.Redirect("Provisional.aspx?formno=" + cc.EncodeTo64(getformno));

            }
            else
            {

            }
        }
    }
}
