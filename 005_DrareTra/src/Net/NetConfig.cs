/*
 * Reads each cloud API and telemetry setting once into a static field, all of them from the [Net]
 * section of one ini file under the application's base directory, so other code reads plain fields
 * and never touches the file.
 */
using System;
using System.IO;
using DrareTra.Helpers;

namespace DrareTra.Net
{
    /// <summary>
    /// The cloud API's settings, read once from the [Net] section of IniConfig/AppName.ini beside
    /// the exe.
    /// </summary>
    public static class NetConfig
    {
        /// <summary>
        /// This is declared above the fields that use it because static initializers run in textual
        /// order, and a field placed above it would read through a null helper. The path starts at
        /// the base directory, not the working directory, so the file is found wherever the process
        /// is launched from.
        /// </summary>
        private static readonly IniHelper ini = new IniHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IniConfig", "AppName.ini"));

        public static string proURLs = ini.IniReadValue("Net", "proURLs");
        public static string aiproURLs = ini.IniReadValue("Net", "aiproURLs");
        public static string BaseURLs = ini.IniReadValue("Net", "BaseURLs");
        public static string proAppURLs = ini.IniReadValue("Net", "proAppURLs");
        public static string appId = ini.IniReadValue("Net", "appId");
        public static string appsecret = ini.IniReadValue("Net", "appsecret");
        public static string apiVersion = ini.IniReadValue("Net", "apiVersion");
        public static string clientType = ini.IniReadValue("Net", "clientType");
        public static string roleId = ini.IniReadValue("Net", "roleId");
        public static string appVersion = ini.IniReadValue("Net", "appVersion");
        public static string yuntaoKey = ini.IniReadValue("Net", "yuntaoKey");
        public static string yuntaoSec = ini.IniReadValue("Net", "yuntaoSec");
        /// <summary>The telemetry base URL (YunTaoCommon.baseUrl).</summary>
        public static string yuntaoBaseUrl = ini.IniReadValue("Net", "yuntaoBaseUrl");
        /// <summary>Where telemetry records are posted.</summary>
        public static string collectUrl = ini.IniReadValue("Net", "collectUrl");
    }
}
