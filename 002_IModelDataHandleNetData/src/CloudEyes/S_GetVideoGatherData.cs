/*
 * Video-gather count response. data is a list whose entries each hold two integer counts, their
 * total and a string type.
 */
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetVideoGatherData : NetDataBase
    {
        public List<GetVideoGatherData> data;//返回数据
        public static new string _ID = "getVideoGatherData";
        public static new string _URL = _proURLs + "/orderPro/package/getVideoGatherData";
    }
    public class GetVideoGatherData
    {
        public int baseNum;//端针合一增票数
        public int smartNum;//增值服务智能套餐增票数
        /// <summary>
        /// Sent as its own field; no code here adds baseNum and smartNum.
        /// </summary>
        public int totalNum;//套餐包合计数
        public String numType;//增票类型
    }
}
