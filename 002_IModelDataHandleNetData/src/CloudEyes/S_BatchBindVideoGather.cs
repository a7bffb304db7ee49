/*
 * Holds the batch video-gather binding endpoint and two plain payload shapes, one for a device and
 * one for an order. Their properties match the JSON field names.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_BatchBindVideoGather : NetDataBase
    {

        /// <summary>
        /// A fixed lowercase key rather than the type name.
        /// </summary>
        public static new string _ID = "batchBindVideoGather";
        public static new string _URL = _proURLs + "/orderPro/package/batchBindVideoGather";
    }

    public class deviceInfoData
    {
      public String deviceCode { get; set; }//设备编码
      public String deviceSource { get; set; }//设备来源
    }

    public class orderInfoData
    {
        public String crmPackageId { get; set; }//外部订购包编号id
        public String orderId { get; set; }//订单编号
        public String source { get; set; }
        public String id { get; set; }
    }
}
