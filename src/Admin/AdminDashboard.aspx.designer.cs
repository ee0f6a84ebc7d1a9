namespace RenroNo.Admin
{
    public partial class AdminDashboard
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Button btnschedule;

        protected global::System.Web.UI.WebControls.TextBox TXTCOLLEGECODE;

        protected global::System.Web.UI.WebControls.DropDownList DDLREPORT;

        protected global::System.Web.UI.WebControls.Button BTNREPORT;

        protected global::System.Web.UI.WebControls.HyperLink hlinkpath;
    }
}
