/*
 * Pro region-and-group tree, returned as a NetDataDeviceTree array under reginWithGroupList.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_DeviceTree_Pro : NetDataBase
    {
        public NetDataDeviceTree[] reginWithGroupList;
        public static new string _ID = "getReginWithGroupList";
        public static new string _URL = _proURLs + "/groupPro/getReginWithGroupList";
    }
}
