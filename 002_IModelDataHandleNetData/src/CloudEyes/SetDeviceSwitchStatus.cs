/*
 * Declares the gateway batch setDeviceSwitchStatus request and RequestDevice3, a pair of string
 * properties for one device's id and switch state.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetDeviceSwitchStatus : NetDataBase
    {
        public static string _ID = "setDeviceSwitchStatus";
        public static string _URL = NetDataBase._proURLs + "/vpaas/gateway/batch/setDeviceSwitchStatus";
    }

    /// <summary>
    /// 批量设置设备开关
    /// </summary>
    public class RequestDevice3
    {
        public string deviceId { get; set; }//设备Id
        public string status { get; set; }//开关状态
    }
}
