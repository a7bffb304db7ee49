/*
 * Describes the getP2PDevice request, whose data wraps a BODY of STUN, TURN and token settings,
 * all strings. Every BODY field except StunUrl starts as an empty string, so StunUrl alone can be
 * null when not set.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class GetP2PDeviceData
    {
        public GetP2PDeviceBody BODY;
    }
    public class GetP2PDeviceBody
    {
        public string StunUrl;
        public string P2PToken = "";
        public string SDKVersion = "";
        public string StunUrl2 = "";
        public string StunCredential = "";
        public string TurnUrl = "";
        public string TurnUsername = "";
        public string TurnCredential = "";
        public string CustomP2PEnabled = "";
    }
    public class S_GetP2PDevice : NetDataBase
    {
        public static string _ID = typeof(S_GetP2PDevice).ToString();
        public static string _URL = NetDataBase._proURLs + "/device/getP2PDevice";

        public GetP2PDeviceData data;
    }
}
