using System.Security.Cryptography;
using System.Text;

namespace DrareTra.Helpers
{
    public static class HmacSHAHelper
    {
        /// <summary>
        /// HMAC-SHA256 of the UTF-8 data with the UTF-8 key, as lower-case hex.
        /// </summary>
        public static string HmacSHA256ToString(string data, string key)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? "")))
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in hmac.ComputeHash(Encoding.UTF8.GetBytes(data ?? "")))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
