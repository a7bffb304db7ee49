/*
 * Device-filter export endpoint. It declares no fields of its own.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceFilterExport : NetDataBase
    {
        public static new string _ID = "deviceFilterExport";
        public static new string _URL = _proURLs + "/device/deviceFilterExport";
    }
}
