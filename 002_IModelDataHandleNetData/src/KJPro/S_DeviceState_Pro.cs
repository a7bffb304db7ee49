/*
 * Pro device status. onlineStatus is a bool and stays false unless assigned.
 */
using System;


namespace IModelDataHandle.NetData.KJPro
{
    public class S_DeviceState_Pro : NetDataBase
    {
        public Boolean onlineStatus;
        public static new string _ID = "getDeviceStatusPro";
        public static new string _URL = _proURLs + "/devicePro/getDeviceStatus";
    }
}
