/*
 * Two helpers: a lowercase hex MD5 digest of a string's UTF-8 bytes, and the current UTC time as
 * milliseconds since the Unix epoch.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DrareTra.YunTaoLog
{
    static class StringExtends
    {
        public static string StringToMd5(this string sourceString)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(sourceString);
            byte[]  data = MD5.Create().ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so the digest string is 32
                // characters.
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
    static class DateTimeExtends
    {
        //获取时间戳  
        public static string GetTimeStamp()
        {
            long ts = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
            return ts.ToString();
        }
    }
}
