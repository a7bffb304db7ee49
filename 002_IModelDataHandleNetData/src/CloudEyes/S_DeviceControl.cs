/*
 * Request ID and URL for the device control call; the reply adds no fields.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceControl : NetDataBase
    {
        public static  string _ID = "deviceControl";
        public static string _URL = _proURLs + "/device/deviceControl";
    }
}
