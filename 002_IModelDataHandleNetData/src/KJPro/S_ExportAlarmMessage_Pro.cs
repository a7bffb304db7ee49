/*
 * Alarm message export endpoint on the push gateway. It declares no response fields.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_ExportAlarmMessage_Pro : NetDataBase
    {
        public static new string _ID = "exportAlarmMessage";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/exportAlarmMessage";
    }
}
