using System.Text;

namespace DrareTra.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// The text as NUL-terminated UTF-8, as native calls that take a char* read it.
        /// </summary>
        public static byte[] ToUtf8(string text)
        {
            return Encoding.UTF8.GetBytes(text + "\0");
        }
    }
}
