/*
 * Response model for Ukey authentication; data returns gateway settings: an ID, security level, a
 * sign-verify flag, and host and port strings for the main, signing and auth servers.
 */
namespace IModelDataHandle.NetData.CloudEyes.Ukey
{
    public class S_UkeyAuth : NetDataBase
    {
        public static string _ID = typeof(S_UkeyAuth).ToString();
        public static string _URL = _proURLs + "/aqgb/ukey/auth";
        public GatewayInfo data;
    }
    public class GatewayInfo
    {
        public string ukeyGbId;
        public string securityLevel;
        public string serverHost;
        public string serverPort;
        public string signServerHost;
        public string signServerPort;
        public int enableSignVerify;
        public string authServerHost;
        public string authServerPort;
        public string authServerID;
    }
}
