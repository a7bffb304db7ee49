/*
 * Describes the getDeviceInfoInMessage request and its single DeviceInfo payload. Unlike
 * SingleDevice, onlineStatus and cloudStatus here are plain bools and treeType is an int, so
 * missing values read false or 0, not null.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetDeviceInfoInMessage : NetDataBase
    {
        //查询摄像头信息
        public static string _ID = "getDeviceInfoInMessage";
        public static string _URL = NetDataBase._proURLs + "/device/getDeviceInfoInMessage";

        public DeviceInfo data;
    }

    public class DeviceInfo
    {
        public string deviceCode;
        public int deviceSource;
        public bool onlineStatus;
        public bool cloudStatus;
        public int fwVersion; // 固件版本：1.0,  2.0,  3.0
        public int sourceTypeFlag; // 设备类型：1-摄像头；2-NVR
        public int treeType;
    }
}
