/*
 * Fills the ENCDATA hidden field with the encrypted payment request that Payment_Testing_Emitra
 * stored in Session["RESP"], and sends visitors without it back to that page.
 */
using System;
using System.Data.SqlClient;
using Lanbelio_Examination;
using System.Security.Cryptography;
using System.Web;
using DL_RENRONO;
using System.Web.Services;
using System.Web.UI;
using Newtonsoft.Json;


namespace RenroNo
{
    public partial class Payment_Testing_Emitra_New : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The request is made by the pay-fees step of Payment_Testing_Emitra.aspx.
            if (Session["RESP"] == null)
            {
                // Redirect ends the request, so the next line runs only when the session value
                // exists.
                Response.Redirect("Payment_Testing_Emitra.aspx");
            }
            ENCDATA.Value = Session["RESP"].ToString();
        }
    }

}
