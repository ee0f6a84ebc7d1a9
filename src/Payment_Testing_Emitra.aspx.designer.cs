namespace RenroNo
{
    public partial class Payment_Testing_Emitra
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnmerchant;
        protected global::System.Web.UI.WebControls.HiddenField hdndate;
        protected global::System.Web.UI.HtmlControls.HtmlInputText request_id;
        protected global::System.Web.UI.HtmlControls.HtmlInputText MERCHANTCODE;
        protected global::System.Web.UI.HtmlControls.HtmlInputText amount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ru;
        protected global::System.Web.UI.HtmlControls.HtmlInputText fu;
        protected global::System.Web.UI.HtmlControls.HtmlInputText OTHER_PARAM1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText OTHER_PARAM2;
        protected global::System.Web.UI.HtmlControls.HtmlInputText OTHER_PARAM3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell requeststr;
        protected global::System.Web.UI.WebControls.Label lblstr;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell checksumstr;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell combstr;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell totalstr;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell url;
        protected global::System.Web.UI.WebControls.Button submit;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.TextBox txtfees;
        protected global::System.Web.UI.WebControls.TextBox txtmerchant;
        protected global::System.Web.UI.WebControls.TextBox txtstudent;
        protected global::System.Web.UI.WebControls.TextBox txtcollege;
        protected global::System.Web.UI.WebControls.TextBox txtmobile;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.Button btnpayfees;
    }
}
