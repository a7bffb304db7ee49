/*
 * Token request. _URL is a fixed absolute address, not built from _proURLs or _BaseURLs.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetToken_Pro : NetDataBase
    {
        public string message;
        public NetDataGetTokenDto data;

        public static new string _ID = "getToken";
        public static new string _URL = "http://203.0.113.10:18082/openapi/login/getToken";
    }
}
