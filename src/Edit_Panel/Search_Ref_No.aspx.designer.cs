namespace RenroNo.Edit_Panel
{
    public partial class Search_Ref_No
    {
        protected global::System.Web.UI.WebControls.TextBox txtfrmno;

        protected global::System.Web.UI.WebControls.Button btnsubmit;

        protected global::System.Web.UI.WebControls.GridView grddata;

        protected global::System.Web.UI.WebControls.Button btnedit;

        protected global::System.Web.UI.WebControls.Button btncanel;
    }
}
