/*
 * Request ID and URL for the car signature call, plus a SignaureInfo shape holding method, seqId,
 * openId, checkCode and expiration strings.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetSignature : NetDataBase
    {
        public static string _ID = "getSignature";
        public static string _URL = _aiproURLs + "/car/getSignature";
    }
    public class SignaureInfo
    {
        public string method;
        public string seqId;
        public string openId;
        public string checkCode;
        public string expiration;
    }
}
