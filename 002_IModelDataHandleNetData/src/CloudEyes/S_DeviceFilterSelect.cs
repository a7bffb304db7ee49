/*
 * Paged device-filter query on the _BaseURLs gateway. PageInfo carries the paging state (lastId,
 * pageSize, total, uuId) and a list of DeviceInfo2 rows, each with code, name, status and path.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceFilterSelect : NetDataBase
    {
        public PageInfo data;
        public static new string _ID = "deviceFilterSelect";
        public static new string _URL = _BaseURLs + "/gw/vcpDeviceFilter/deviceFilter/deviceFilterSelect";
    }

    public class PageInfo
    {
        /// <summary>
        /// A long, while total and pageSize are int.
        /// </summary>
        public long lastId;
        public int pageSize;
        public int total;
        public string uuId;

        public List<DeviceInfo2> deviceFilterList;
    }
    public class DeviceInfo2
    {
        public string deviceCode;
        public string deviceName;
        public int onlineStatus;
        public int treeType;
        public string createTime;
        public string fullPath;//设备路径
    }
}
