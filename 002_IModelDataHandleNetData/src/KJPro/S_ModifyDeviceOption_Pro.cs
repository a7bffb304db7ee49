/*
 * Device option update on the push gateway, with no response fields.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_ModifyDeviceOption_Pro : NetDataBase
    {
        public static new string _ID = "modifyDeviceOption";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/modifyDeviceOption";

    }
}
