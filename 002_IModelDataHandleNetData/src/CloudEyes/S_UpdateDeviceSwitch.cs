/*
 * Request ID and URL for the alert config device switch update.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UpdateDeviceSwitch : NetDataBase
    {
        public static string _ID = "updateDeviceSwitch";
        public static string _URL = _proURLs + "/alert/conf/updateDeviceSwitch";
    }
}
