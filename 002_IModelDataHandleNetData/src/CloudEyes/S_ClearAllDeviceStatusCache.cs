
/*
 * Request for the region clearAllDeviceStatusCache path; it declares only _ID and _URL, no
 * payload.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ClearAllDeviceStatusCache : NetDataBase
    {
        public static string _ID = "ClearAllDeviceStatusCache";
        public static string _URL = NetDataBase._proURLs + "/region/clearAllDeviceStatusCache";
    }
}
