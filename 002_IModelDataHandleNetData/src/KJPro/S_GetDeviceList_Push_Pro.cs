/*
 * Push-gateway device list: NetDataDeviceDto items with nullable paging. Its _ID ends in _Pushpro,
 * so it differs from getDeviceListPro used by S_DeviceList_Pro.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;


namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetDeviceList_Push_Pro : NetDataBase
    {
        public List<NetDataDeviceDto> data;
        public int? pageSize;
        public int? pageNo;
        public bool? hasNextPage;
        public int? totalPage;
        public int? totalCount;
        public static new string _ID = "getDeviceList_Pushpro";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/getDeviceList";
    }
}
