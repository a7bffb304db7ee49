/*
 * Checks the device type. type starts at -1 until something assigns it.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetDeviceType_Pro : NetDataBase
    {
        public int type=-1;
        public static new string _ID = "checkDeviceType";
        public static new string _URL = _proURLs + "/devicePro/checkDeviceType";
    }
}
