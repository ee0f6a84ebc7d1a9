namespace RenroNo
{
    public partial class CountYearSType310820
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button btnstatus;
        protected global::System.Web.UI.WebControls.Button btnExportToWord;
        protected global::System.Web.UI.WebControls.Button btnExportToExcel;
        protected global::System.Web.UI.WebControls.Button btnExportToPDF;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.GridView grddata;
    }
}
