/*
 * AI order web URL lookup. The response's data holds the URL as a plain string.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAIByOrderOnlineWebUrl : NetDataBase
    {
        public string data;
        public static new string _ID = "getAIByOrderOnlineWebUrl";
        public static new string _URL = _proURLs + "/ai/package/getAIByOrderOnlineWebUrl";
    }
}
