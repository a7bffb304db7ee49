/*
 * Response model for the paged regional-invasion device list: data carries page size, number,
 * total count and total pages plus devices with name, code and an integer subscription value.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetRegionalInvasionDevices : NetDataBase
    {
        public static string _ID = "getRegionalInvasionDevices";
        public static string _URL = _aiproURLs + "/RegionalInvasion/getRegionalInvasionDevices";
        public NetDataRegionalInvasionDevicesByPage data;
    }

    public class NetDataRegionalInvasionDevicesByPage
    {
        public int pageSize;
        public int pageNo;
        public int totalCount;
        public int totalPage;
        public List<NetDataRegionalInvasionDeviceList> deviceList;
    }

    public class NetDataRegionalInvasionDeviceList
    {
        public string deviceName;
        public string deviceCode;
        public int newsSubscription;

    }
}
