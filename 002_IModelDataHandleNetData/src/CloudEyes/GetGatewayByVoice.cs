/*
 * Describes the cloudBroadcast getGatewayByVoice request, whose data carries a wss address, a
 * session id and a token as three strings.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetGatewayByVoice : NetDataBase
    {
        public static string _ID = "getGatewayByVoice";
        public static string _URL = NetDataBase._proURLs + "/devicePro/cloudBroadcast/getGatewayByVoice";

        public GetGatewayByVoiceData data;
    }

    public class GetGatewayByVoiceData
    {
        public string wss;
        public string sessionId;
        public string token;
    }
}
