using System;
using System.Data;
using System.Web.UI;

namespace RenroNo.AdmitCard
{
    // Every admit-card print page inherits this class: it shows the card that the search page
    // left in Session["dsAdCrd"], the candidate's details once and a row per paper.
    public partial class Print_Admit_Card : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DataTable card = ((DataSet)Session["dsAdCrd"]).Tables[0];
            dvcandidate.DataSource = new DataView(card).ToTable(false, "Form_No", "Roll_No", "Student_Name", "Father_Name", "Year_Part", "College_Name", "Center_Name");
            dvcandidate.DataBind();
            grdpapers.DataSource = new DataView(card).ToTable(false, "Subject_Code", "SubPaper", "Subject_Name", "Exam_Date", "Exam_Time");
            grdpapers.DataBind();
        }
    }
}
