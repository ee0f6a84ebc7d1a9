using System;
using System.Text;

namespace Lanbelio_Examination
{
    public class Common_Code
    {
        // Form numbers in query strings and the edit panel's user name travel as the Base64 of
        // the text's bytes.
        public string EncodeTo64(string toEncode)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode));
        }

        public string DecodeFrom64(string encodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encodedData));
        }
    }
}
