/*
 * Response model for the device search under the es path; each result carries identity, latitude
 * and longitude strings, status flags and source details.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryDeviceList : NetDataBase
    {
        public static string _ID = "queryDeviceList";
        public static string _URL = _proURLs + "/es/queryDeviceList";
        public List<NetDataQueryDeviceList> data;

    }
    public class NetDataQueryDeviceList
    {
        public string deviceCode;
        public string deviceName;
        public string deviceType;
        public object sortArr;
        public string latitude;
        public string longitude;
        /// <summary>
        /// onlineStatus and cloudStatus are nullable booleans, while the plain int fields below
        /// default to 0 when unset.
        /// </summary>
        public bool? onlineStatus;
        public bool? cloudStatus;
        public int? picCloudStatus; //图片云状态 0 未过期 ，1已过期 ，2未开通
        public int deviceSource;
        public int fwVersion;
        public int sourceTypeFlag;
        public int videoIsDisable;
    }
}
