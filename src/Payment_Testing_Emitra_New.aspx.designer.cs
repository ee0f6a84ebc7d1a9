namespace RenroNo
{
    public partial class Payment_Testing_Emitra_New
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm myform;
        protected global::System.Web.UI.WebControls.HiddenField MERCHANTCODE;
        protected global::System.Web.UI.WebControls.HiddenField SERVICEID;
        protected global::System.Web.UI.WebControls.HiddenField ENCDATA;
    }
}
