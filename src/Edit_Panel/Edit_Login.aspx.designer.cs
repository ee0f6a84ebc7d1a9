namespace RenroNo.Edit_Panel
{
    public partial class Edit_Login
    {
        protected global::System.Web.UI.WebControls.TextBox txtusername;

        protected global::System.Web.UI.WebControls.TextBox txtpassword;

        protected global::System.Web.UI.WebControls.Button btncanel;
    }
}
