/*
 * Request ID and URL for the group moveGroupDeviceInfo call under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_MoveGroupDeviceInfo : NetDataBase
    {
        public static string _ID = "moveGroupDeviceInfo";
        public static string _URL = _aiproURLs + "/group/moveGroupDeviceInfo";
    }
}
