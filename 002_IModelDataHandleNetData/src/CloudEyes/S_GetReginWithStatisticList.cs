/*
 * Response model for per-region device statistics, plus three more count DTOs keyed by region;
 * every count here is a string and needs parsing before arithmetic.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetReginWithStatisticList : NetDataBase
    {
        public static string _ID = "getReginWithStatisticList";
        public static string _URL = _proURLs + "/region/getReginWithStatisticList";
        public List<NetDataStatisticDto> data;

    }

    public class NetDataStatisticDto
    {
        public string deviceCount;
        public string onlineDeviceCount;
        public string regionCode;
    }
    /// <summary>
    /// Keyed by regionId rather than regionCode, unlike the other count DTOs here.
    /// </summary>
    public class NetDataDeviceCountDto
    {
        public string deviceCount;
        public string regionId;
    }
    public class RegionDeviceCountDto
    {
        public string deviceCount;
        public string regionCode;
    }
    public class DeviceOnlineCountDto
    {
        public string onlineCount;
        public string regionCode;
    }
}
