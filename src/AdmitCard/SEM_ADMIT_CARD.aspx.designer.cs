namespace RenroNo.AdmitCard
{
    public partial class SEM_ADMIT_CARD
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtfromNo;

        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
