/*
 * Builds an encrypted payment request and sends the browser to the payment gateway with it.
 * btnpayfees_Click first calls FillDetail, which draws a random PRN, fills the page's input
 * fields, computes an MD5 checksum over PRN, amount and a key, serializes the request fields to
 * JSON and stores the 3DES-encrypted JSON in ViewState. The click handler copies that value to
 * Session["RESP"] for Payment_Testing_Emitra_New and writes an auto-submitting form that posts it.
 * Payment_Detials separately builds an attribute-style request string signed with SHA-256, and the
 * remaining static methods hash strings in different encodings and text formats.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Lanbelio_Examination;
using System.Security.Cryptography;
using System.IO;
using System.Web;
using DL_RENRONO;
using System.Web.Services;
using System.Web.UI;
using Newtonsoft.Json;


namespace RenroNo
{
    public partial class Payment_Testing_Emitra : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnpayfees_Click(object sender, EventArgs e)
        {
            // FillDetail must run first, because it is what places the encrypted request into
            // ViewState["htmlresp"], which the next line reads.
            FillDetail();
            string htmlresp = ViewState["htmlresp"].ToString();
            // Kept in session so that Payment_Testing_Emitra_New can fill its ENCDATA field with
            // the same encrypted request.
            Session["RESP"] = htmlresp;
            System.Collections.Specialized.NameValueCollection postparam = new System.Collections.Specialized.NameValueCollection();
            postparam.Add("MERCHANTCODE", "YOUR_MERCHANT_CODE");
            postparam.Add("SERVICEID", "YOUR_SERVICE_ID");
            postparam.Add("ENCDATA", htmlresp);
            string url = "https://emitraApp.rajasthan.gov.in/emitraApps/emitraAggregatorR";
            string outputHTML = "<html><head>";
            // The onload handler submits the form as soon as the page loads, so the browser POSTs
            // the fields to url without a click.
            outputHTML += "</head><body onload='document.forms[0].submit()'>";
            outputHTML += string.Format("<form name='PostForm' method='POST' action='{0}'>", url);

            foreach (string key in postparam.Keys)
            {
                // Each key becomes one input, in the order it was added: MERCHANTCODE, SERVICEID,
                // then ENCDATA.
                outputHTML += string.Format("<input name='{0}' type='text' value='{1}'>", key, postparam[key]);
            }
            outputHTML += "</form></body></html>";

            // Clear drops any output already buffered so only this form reaches the browser;
            // Response.End then stops the normal page render.
            Response.Clear();
            Response.ContentEncoding = Encoding.GetEncoding("ISO-8859-1");
            Response.HeaderEncoding = Encoding.GetEncoding("ISO-8859-1");
            Response.Charset = "ISO-8859-1";
            Response.Write(outputHTML);
            Response.End();
        }
        protected int GEN_PRN()
        {
            Random rnd = new Random();
            // The upper bound is exclusive, so the PRN is an 8-digit number from 10000000 to
            // 99999998.
            return rnd.Next(10000000, 99999999);
        }
        public void FillDetail()
        {
            int PRN = GEN_PRN();
            MERCHANTCODE.Value = "YOUR_MERCHANT_CODE";
            // The format yields a 17-digit string: four digits for the year, then two each for
            // month, day, hour, minute and second, and three for milliseconds.
            request_id.Value = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            amount.Value = "1.00";
            ru.Value = "http://localhost:62235/ResponseHandling.aspx";
            fu.Value = "http://localhost:62235/ResponseHandling.aspx";
            // The checksum input is PRN, amount and key joined by '|'. With PRN 12345678, for
            // example, the string begins "12345678|1.00|".
            string coltext = PRN.ToString() + "|" + amount.Value + "|" + "YOUR_EMITRA_KEY";

            string checksum = CreateMD5(coltext);
            string[] StudentRequests =
            {
                "MERCHANTCODE",
                "PRN",
                "REQTIMESTAMP",
                "AMOUNT",
                "SUCCESSURL",
                "FAILUREURL",
                "USERNAME",
                "USERMOBILE",
                "USEREMAIL",
                "UDF1",
                "UDF2",
                "SERVICEID",
                "OFFICECODE",
                "REVENUEHEAD",
                "COMMTYPE",
                "CHECKSUM"
            };
            String StudentRequest = JsonConvert.SerializeObject(StudentRequests, Newtonsoft.Json.Formatting.None);
            // Json.NET writes these properties in the order declared here, so this order is the
            // field order of the JSON that gets encrypted.
            var emitraEncAuthenticate = new
            {
                MERCHANTCODE = "YOUR_MERCHANT_CODE",
                PRN = PRN.ToString(),
                REQTIMESTAMP = request_id.Value,
                AMOUNT = amount.Value,
                SUCCESSURL = ru.Value,
                FAILUREURL = fu.Value,
                USERNAME = "TESTUSER",
                USERMOBILE = "9000000000",
                USEREMAIL = "testuser@mail.example",
                UDF1 = "sample1",
                UDF2 = "sample2",
                SERVICEID = "YOUR_SERVICE_ID",
                OFFICECODE = "YOUR_OFFICE_CODE",
                REVENUEHEAD = "1057-" + amount.Value,
                COMMTYPE = "3",
                CHECKSUM = checksum
            };


            // Formatting.None produces compact JSON with no whitespace, and that exact text is
            // what gets encrypted.
            string JsonData = JsonConvert.SerializeObject(emitraEncAuthenticate, Newtonsoft.Json.Formatting.None);
            EncryptDecrypt3DES obj3DES = new EncryptDecrypt3DES("YOUR_EMITRA_KEY");
            string outstr = obj3DES.encrypt(JsonData);
            // The result is stored in ViewState rather than returned; btnpayfees_Click reads it
            // back right after calling this method.
            ViewState["htmlresp"] = outstr;
        }
        public static string CreateMD5(string input)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // ASCII encoding replaces each non-ASCII character with '?', so such characters
                // all hash the same.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // The "x2" format gives two lowercase hex digits per byte, so the 16-byte
                    // digest becomes a 32-character string.
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
        public static string sha256_hash(string value)
        {
            using (SHA256 hash = SHA256.Create())
            {
                // Hashes the UTF-16 bytes of the value and returns 44 Base64 characters, so the
                // result differs from SHA256Encrypt for the same input.
                return Convert.ToBase64String(hash.ComputeHash(Encoding.Unicode.GetBytes(value)));
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {

        }
        public string Payment_Detials(string amount, string merchant, string studentname, string emailid)
        {
            // The amount is parsed and re-rendered with the current culture, so an amount of
            // "1.00" appears as AMOUNT='1' in the request.
            Double inamount = Convert.ToDouble(amount.ToString());
            hdnmerchant.Value = "YOUR_EMITRA_KEY";
            hdndate.Value = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string RU = "http://localhost:62235/Success.aspx";
            EncryptDecrypt3DES objEncr = new EncryptDecrypt3DES("YOUR_3DES_KEY");
            string str = "<REQUEST MERCHANT_ID='" + hdnmerchant.Value + "'" +
                     " REQUEST_ID='" + hdndate.Value + "'" +
                     " AMOUNT='" + inamount.ToString() + "'" +
                     " RU='" + RU + "'" +
                     " OTHER_PARAM1='" + merchant.ToString() + "'" +
                     " OTHER_PARAM2='" + studentname.ToString() + "'" +
                     " OTHER_PARAM3='" + emailid.ToString() + "'" +
                     "/>";

            // Hashes the whole request element; uppercasing turns SHA256Encrypt's lowercase hex
            // into 64 uppercase hex characters.
            string hashstr = SHA256Encrypt(str).ToUpper();
            // The plain request and its hash are joined with '|' and kept in session as they are;
            // only the returned copy is encrypted.
            string combstr = str + "|" + hashstr;
            Session["CombineStr"] = combstr;
            string instr = objEncr.encrypt(combstr);
            return instr;
        }
        public static string SHA256Encrypt(string value)
        {
            var hash = new System.Text.StringBuilder();
            using (var sha256 = SHA256.Create())
            {
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                byte[] result = sha256.ComputeHash(enc.GetBytes(value));
                foreach (var b in result)
                    hash.Append(b.ToString("x2"));
            }
            return hash.ToString();
        }
        public static string GenerateSHA256String(string inputString)
        {
            SHA256 sha256 = SHA256.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(inputString);
            byte[] hash = sha256.ComputeHash(bytes);
            // GetStringFromHash uses the "X2" format, so this gives the same 64 digits as
            // SHA256Encrypt, but in uppercase.
            return GetStringFromHash(hash);
        }
        public static string GenerateSHA512String(string inputString)
        {
            SHA512 sha512 = SHA512.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(inputString);
            byte[] hash = sha512.ComputeHash(bytes);
            // A 64-byte digest, so the result is 128 uppercase hex characters.
            return GetStringFromHash(hash);
        }

        private static string GetStringFromHash(byte[] hash)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                result.Append(hash[i].ToString("X2"));
            }
            return result.ToString();
        }



    }
}
