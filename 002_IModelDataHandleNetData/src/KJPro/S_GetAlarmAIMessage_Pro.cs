/*
 * AI alarm messages on the push gateway: a list of NetDataAlarmAIMessageDto with nullable paging
 * fields.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;


namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAlarmAIMessage_Pro : NetDataBase
    {
        public List<NetDataAlarmAIMessageDto> data;
        /// <summary>
        /// Nullable, so null tells a missing paging value apart from zero.
        /// </summary>
        public int? pageSize;
        public int? pageNo;
        public bool? hasNextPage;
        public int? totalPage;
        public int? totalCount;

        public static new string _ID = "getWarnMsg";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/getWarnMsg";
    }
}
