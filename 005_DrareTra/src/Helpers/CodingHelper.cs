using System;
using System.Linq;
using DrareTra.Utilities;

namespace DrareTra.Helpers
{
    public static class CodingHelper
    {
        /// <summary>
        /// The [Desc] text of an enum member, or its name where it has none.
        /// </summary>
        public static string GetDesc(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var desc = field?.GetCustomAttributes(typeof(DescAttribute), false).Cast<DescAttribute>().FirstOrDefault();
            return desc?.Desc ?? value.ToString();
        }
    }

    public static class SecurityControllHelper
    {
        /// <summary>
        /// On Windows this opened the folder to all users; folders made here already carry the
        /// user's umask permissions, so nothing is changed.
        /// </summary>
        public static void AddSecurityControll2Folder(string folder)
        {
        }
    }
}
