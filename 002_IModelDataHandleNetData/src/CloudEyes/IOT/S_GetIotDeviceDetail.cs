/*
 * Response model for the IoT device detail call under the _proURLs prefix, where data holds one
 * IotDeviceDetailDto per device with identity, network, status and location fields.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes.IOT
{
    public class S_GetIotDeviceDetail : NetDataBase
    {
        public static string _ID = "getIotDeviceDetail";
        public static string _URL = _proURLs + "/iot/device/getIotDeviceDetail";
        public List<IotDeviceDetailDto> data;
    }
    public class IotDeviceDetailDto
    {
        /// <summary>
        /// deviceType, imei, categoryId, MAC1 and MAC2 start as empty strings rather than null,
        /// while the remaining string fields start as null.
        /// </summary>
        public string deviceType="";
        public string deviceName;
        public string imei= "";
        public string deviceModel;
        public int onlineStatus;
        public bool attachStatus;
        public string categoryId="";
        public string MAC1= "";
        public string MAC2= "";
        public string location;
        public string ctei;
        public string deviceCode;
        public string longitude;
        public string latitude;

    }
}
