/*
 * Alarm message list on the push gateway. data holds NetDataAlarmMessageDto items and has no
 * paging fields.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAlarmMessage_Pro : NetDataBase
    {
        public List<NetDataAlarmMessageDto> data;
        public static new string _ID = "getAlarmMessage";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/getAlarmMessage";
    }
}
