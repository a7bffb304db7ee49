/*
 * Request ID and URL for updating device location info; the reply adds no fields.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UpdateDeviceLocationInfo : NetDataBase
    {
        public static string _ID = "updateDeviceLocationInfo";
        public static string _URL = _proURLs + "/device/updateDeviceLocationInfo";
    }
}
