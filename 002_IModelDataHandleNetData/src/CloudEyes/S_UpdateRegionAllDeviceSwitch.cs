/*
 * Request for alert conf updateRegionAllDeviceSwitch; _ID is the namespace-qualified type name.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UpdateRegionAllDeviceSwitch : NetDataBase
    {
        public static string _ID = typeof(S_UpdateRegionAllDeviceSwitch).ToString();
        public static string _URL = NetDataBase._proURLs + "/alert/conf/updateRegionAllDeviceSwitch";
    }
}
