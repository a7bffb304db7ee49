using System;
using System.Security.Cryptography;
using System.Text;

namespace DrareTra.Helpers
{
    public static class AESHelper
    {
        /// <summary>
        /// AES-CBC with PKCS7 padding; key and iv are UTF-8 text (16, 24 or 32 bytes for the key,
        /// 16 for the iv); the result is Base64.
        /// </summary>
        public static string AESEncrypt(string plain, string key, string iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                byte[] data = Encoding.UTF8.GetBytes(plain);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
