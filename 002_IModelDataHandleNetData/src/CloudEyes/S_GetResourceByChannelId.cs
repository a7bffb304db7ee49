/*
 * Response model for resolving a channel ID to a resource, returning a single url string.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetResourceByChannelId : NetDataBase
    {
        public static string _ID = "getResourceByChannelId";
        public static string _URL = _proURLs + "/channel/getResourceByChannelId";
        public string url;
    }
}
