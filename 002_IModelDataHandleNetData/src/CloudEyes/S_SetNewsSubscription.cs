/*
 * Request ID and URL for setting a regional-invasion news subscription under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetNewsSubscription : NetDataBase
    {
        public static string _ID = "setNewsSubscription";
        public static string _URL = _aiproURLs + "/RegionalInvasion/setNewsSubscription";

    }
}
