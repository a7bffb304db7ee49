/*
 * Request for alert conf updateDeviceSwitch, a different path from its region-wide sibling despite
 * the similar class name.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UpdateRegionAllDeviceSwitchFromMenu : NetDataBase
    {
        public static string _ID = typeof(S_UpdateRegionAllDeviceSwitchFromMenu).ToString();
        public static string _URL = NetDataBase._proURLs + "/alert/conf/updateDeviceSwitch";
    }
}
