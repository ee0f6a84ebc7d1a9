using System;
using System.Security.Cryptography;
using System.Text;

namespace Lanbelio_Examination
{
    public class EncryptDecrypt3DES
    {
        private readonly string key;

        public EncryptDecrypt3DES(string key)
        {
            this.key = key;
        }

        // Triple-DES in ECB mode with PKCS7 padding, keyed by the MD5 hash of the key text; the
        // cipher text comes back as Base64.
        public string encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
