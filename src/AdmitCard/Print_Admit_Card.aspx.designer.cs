namespace RenroNo.AdmitCard
{
    public partial class Print_Admit_Card
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.DetailsView dvcandidate;

        protected global::System.Web.UI.WebControls.GridView grdpapers;
    }
}
