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
            ENCDATA.Value = Session["RESP"].ToString();
        }
    }

}
