/*
 * Describes the gateway batch getNetInfo request; data wraps a list of GetNetInfo records, each
 * keyed by deviceId. updateTime is a long, and netType and signal are ints that read 0 when
 * absent.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetNetInfo : NetDataBase
    {
        //批量查询设备网络信息
        public static string _ID = "getNetInfo";
        public static string _URL = NetDataBase._proURLs + "/vpaas/gateway/batch/getNetInfo";

        public GetNetInfoData data;
    }
    public class GetNetInfoData
    {
        public List<GetNetInfo> getNetInfo;
    }
    public class GetNetInfo
    {
        public string deviceId;
        public string ip;
        public string port;
        public long updateTime;
        public int netType;
        public string mac;
        public string ssid;
        public string simCard;
        public string imei;
        public int signal;
    }
}
