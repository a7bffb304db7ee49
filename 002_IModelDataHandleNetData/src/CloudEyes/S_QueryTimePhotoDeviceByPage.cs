/*
 * Response model for the paged time-photo device list under _aiproURLs: data holds page number and
 * size, total count, total pages and a list of device names and codes.
 */
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryTimePhotoDeviceByPage : NetDataBase
    {
        public static string _ID = "queryTimePhotoDeviceByPage";
        public static string _URL = _aiproURLs + "/timePhoto/queryTimePhotoDeviceByPage";
        public NetDataTimePhotoDeviceByPage data;

    }
    public class NetDataTimePhotoDeviceByPage
    {

        public Int32 pageNo;
        public Int32 pageSize;
        public Int32 totalCount;
        public Int32 totalPage;
        public List<NetDataTimePhotoDevice> list;
    }

    public class NetDataTimePhotoDevice
    {
        public string deviceName;
        public string deviceCode;
    }
}
