/*
 * Describes the orderPro getBindVideoInfo request, whose data holds an int charge flag and one
 * BindVideoInfoDto with the bound package's ids, counts and dates. The package's numeric values
 * are Nullable<int>, so a missing count or type reads as null rather than 0, while all dates stay
 * strings.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetBindVideoInfo : NetDataBase
    {
        public static string _ID = "getBindVideoInfo";
        public static string _URL = NetDataBase._proURLs + "/orderPro/package/getBindVideoInfo";

        public GetBindVideoInfo data;
    }


    public class GetBindVideoInfo
    {
        public int isCostVideoDevice; // 是否计费设备 0不是 1是
        public BindVideoInfoDto bindVideoInfo;
    }

    public class BindVideoInfoDto
    {
        public Nullable<int> videoGatherType; // 绑定套餐版本类型 1基础版 2智能版
        public string id;
        public string packageName; // 绑定套餐名称 基础版 智慧版
        public string orderId; // 套餐订单ID
        public Nullable<int> source;
        public string accNum; // 账号ID
        public string subAccNum; // 子账号ID
        public Nullable<int> openCount; // 开启数
        public Nullable<int> userCount; // 使用数
        public Nullable<int> noCount; // 终止数
        public string createTime;
        public string startTime; // 套餐开始时间
        public string endTime; // 套餐到期时间
    }
}
