/*
 * Request ID and URL for the regional-invasion setRegion call under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetRegion : NetDataBase
    {
        public static string _ID = "setRegion";
        public static string _URL = _aiproURLs + "/RegionalInvasion/setRegion";

    }
}
