using DrareTra.Net;

namespace IModelDataHandle.NetData
{
    /// <summary>
    /// Base of every reply type. Each type hides _ID (its request key) and _URL (built from one of
    /// the URL prefixes below, which come from the settings file before any reply type
    /// initialises).
    /// </summary>
    public class NetDataBase : DrareTra.Net.ResponseModel
    {
        public static string _proURLs = NetConfig.proURLs;
        public static string _aiproURLs = NetConfig.aiproURLs;
        public static string _BaseURLs = NetConfig.BaseURLs;
        public static string _proAppURLs = NetConfig.proAppURLs;

        public static string _ID;
        public static string _URL;

        /// <summary>
        /// Runs once the reply is parsed; replies with encrypted values decrypt them here.
        /// </summary>
        public virtual void Init()
        {
        }
    }
}
