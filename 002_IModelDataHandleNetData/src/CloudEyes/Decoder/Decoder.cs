/*
 * Describes the order-count call: DecoderOrdersNum pairs its _ID and _URL with an OrderNum payload
 * of six integer counters, a type DeleteTvWall in TvWall.cs also uses.
 */
using System.Text;

namespace IModelDataHandle.NetData.CloudEyes.Decoder
{
    /// <summary>
    /// 获取订单数量详情
    /// </summary>
    public class DecoderOrdersNum : NetDataBase
    {

        public static string _ID = "getOrdersNum";

        public static string _URL = _proURLs + "/decoder/manage/getOrdersNum";


        /// <summary>
        /// 获取的订单数量详情
        /// </summary>

        public OrderNum data;

    }
    #region 模型
    public class OrderNum
    {
        /// <summary>
        /// The counters are non-nullable ints, so any counter left unset stays at 0.
        /// </summary>
        public int cancelCount { get; set; }
        public int orderTotalCount { get; set; }
        public int expireCount { get; set; }
        public int availableCount { get; set; }
        public int useCount { get; set; }
        public int effectCount { get; set; }


    }


    #endregion

}
