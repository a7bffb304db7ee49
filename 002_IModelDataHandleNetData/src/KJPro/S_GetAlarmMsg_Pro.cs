/*
 * Face AI alarm list: NetDataFaceAIAlarmMessageDto items plus hasNextPage and totalPage, which are
 * non-nullable and default to false and 0.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAlarmMsg_Pro : NetDataBase
    {
        public List<NetDataFaceAIAlarmMessageDto> data;
        public bool hasNextPage;
        public int totalPage;
        public static new string _ID = "getAlarmMsg";
        public static new string _URL = _BaseURLs + "/gw/pushpro/ai/getAlarmMsg";
    }
}
