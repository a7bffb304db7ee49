using System;
using System.IO;
using System.Linq;

namespace DrareTra.Helpers
{
    /// <summary>
    /// Facts about this computer for telemetry and decoder choices, read from /proc and /etc.
    /// </summary>
    public static class ComputerSignHelper
    {
        /// <summary>Total memory in GB.</summary>
        public static float GetTotalPhysicalMemory()
        {
            return (float)(ProcValue("/proc/meminfo", "MemTotal") / 1024 / 1024);
        }

        /// <summary>Available memory in MB.</summary>
        public static long GetPhysicalMemory()
        {
            return (long)(ProcValue("/proc/meminfo", "MemAvailable") / 1024);
        }

        public static string GetOSName()
        {
            string line = File.Exists("/etc/os-release") ? File.ReadAllLines("/etc/os-release").FirstOrDefault(l => l.StartsWith("PRETTY_NAME=")) : null;
            return line != null ? line.Substring(12).Trim('"') : Environment.OSVersion.ToString();
        }

        public static string CPUName()
        {
            return ProcText("/proc/cpuinfo", "model name") ?? Environment.ProcessorCount + " x " + (Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit") + " CPU";
        }

        /// <summary>No graphics adapter is named without the Windows management API.</summary>
        public static string GraphicsBoardsName()
        {
            return "";
        }

        /// <summary>CPU clock in MHz, 0 where the system does not tell.</summary>
        public static int CPUFre()
        {
            const string max = "/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq";
            return File.Exists(max) ? int.Parse(File.ReadAllText(max).Trim()) / 1000 : (int)ProcValue("/proc/cpuinfo", "cpu MHz");
        }

        private static string ProcText(string file, string name)
        {
            string line = File.Exists(file) ? File.ReadLines(file).FirstOrDefault(l => l.StartsWith(name)) : null;
            return line?.Substring(line.IndexOf(':') + 1).Trim();
        }

        private static double ProcValue(string file, string name)
        {
            string text = ProcText(file, name);
            return text == null ? 0 : double.Parse(text.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
