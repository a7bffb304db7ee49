/*
 * Pro device list: an array of NetDataDeviceList, plus a watermark typed object and an isDefault
 * string.
 */
using IModelDataHandle.ResponseModel;


namespace IModelDataHandle.NetData.KJPro
{
    public class S_DeviceList_Pro : NetDataBase
    {
        public NetDataDeviceList[] deviceList;
        public object waterMark;//可变类型 
        public string isDefault;
        public static new string _ID = "getDeviceListPro";
        public static new string _URL = _proURLs + "/devicePro/getDeviceList";
    }
}
