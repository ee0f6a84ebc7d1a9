namespace RenroNo.Admin
{
    public partial class QP_UG
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.HyperLink hlinkpath;
    }
}
