/*
 * Response model for the v2 device-by-group list; pageNo and pageSize are strings here, unlike the
 * integer paging fields elsewhere.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_MyGroupDeviceList : NetDataBase
    {
        public static string _ID = "deviceListByGroupId";
        public static string _URL = _proURLs + "/group/v2/deviceListByGroupId";//获取设备列表新接口v2

        public string pageNo;
        public string pageSize;
        public List<NetDataDeviceList> data;
    }
}
