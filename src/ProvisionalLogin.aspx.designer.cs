namespace RenroNo
{
    public partial class ProvisionalLogin
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtfrmrefno;
        protected global::System.Web.UI.WebControls.Button btnreprint;
    }
}
