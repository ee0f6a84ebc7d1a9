namespace RenroNo.Edit_Panel
{
    public partial class ug_admit
    {
        protected global::System.Web.UI.WebControls.TextBox txtfrmno;

        protected global::System.Web.UI.WebControls.Button btnsubmit;

        protected global::System.Web.UI.WebControls.GridView grddata;
    }
}
