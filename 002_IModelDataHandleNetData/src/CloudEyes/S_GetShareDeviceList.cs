/*
 * Response model for the shared device list call, where data holds one NetDataShareDevice per
 * entry.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetShareDeviceList : NetDataBase
    {
        public static string _ID = "getShareDeviceList";
        public static string _URL = _proURLs + "/share/device/getShareDeviceList";
        public List<NetDataShareDevice> data;
    }
}
