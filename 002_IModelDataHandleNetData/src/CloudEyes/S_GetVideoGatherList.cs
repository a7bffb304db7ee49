using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// List of ordered packages with their bind state.
    /// </summary>
    public class S_GetVideoGatherList : NetDataBase
    {
        public List<GetVideoGatherListData> data;//返回数据
        public static new string _ID = "getVideoGatherList";
        public static new string _URL = _proURLs + "/orderPro/package/getVideoGatherList";
    }
    /// <summary>
    /// One package row. Times stay strings, and the int codes follow their field notes.
    /// </summary>
    public class GetVideoGatherListData
    {
        public int VideoGatherType;//增票类型 0：基础增票，1：智能套餐增票
        public String accNum;//彩云账号
        public String subAccNum;//子账号
        public String createTime;//订购时间
        /// <summary>
        /// openCount, userCount and noCount come from the service as given; nothing here checks
        /// them against each other.
        /// </summary>
        public int openCount;//已开通人数
        public int userCount;//已绑定人数
        public int noCount;//未绑定人数
        public String packageId;//增票id
        public String userAccount;//订购人
        public String packageName;//包名称
        public String crmPackageId;//订购包ID
        public int uniPackageType;//增票类型
        public String orderId;//订单编号
        public int packageType;//终端类型
        public int status;//状态
        public int packageOrderChannel;//包订购渠道
        public int packageBindChannel;//包绑定渠道
        public String deviceCode;//包绑定设备编码
        public String deviceName;//包绑定设备名称
        public String startTime;//周期开始时间
        public String endTime;//周期结束时间
        public String provinceCode;//省份
        public String cityCode;//城市
        public String source;//来源
        public int isCloud;//0为端针合一设备 1为普通云眼设备
        public String postEffectiveTime;//后付费生效时间
        public String postCompleteTime;//后付费结算时间
        public String firstOpenTime;//首次开通时间
        public String updateTime;//更新时间
    }
}
