using System;
using System.IO;

namespace DrareTra.Helpers
{
    /// <summary>
    /// Reads values from an INI file ("[section]" lines, then "key=value" lines). The file is read
    /// on every call, so changes made while the program runs are seen.
    /// </summary>
    public class IniHelper
    {
        private readonly string path;

        public IniHelper(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns the value of key in section, or "" when the file, the section or the key is
        /// missing. Section and key names are matched without regard to case.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
