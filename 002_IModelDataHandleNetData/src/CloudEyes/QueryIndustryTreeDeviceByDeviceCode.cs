using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// Looks devices up by code; the reply is a list.
    /// </summary>
    public class S_QueryIndustryTreeDeviceByDeviceCode : NetDataBase
    {
        //查询设备列表
        public static string _ID = "queryIndustryTreeDeviceByDeviceCode";
        public static string _URL = NetDataBase._proURLs + "/es/queryIndustryTreeDeviceByDeviceCode";

        public List<QueryIndustryTreeDeviceByDeviceCodeDevice> data;
    }

    /// <summary>
    /// The status flags are nullable, so "not sent" stays apart; picCloudStatus has three states
    /// and is a number.
    /// </summary>
    public class QueryIndustryTreeDeviceByDeviceCodeDevice
    {
        public string deviceCode;
        public string regionCode;
        public string deviceName;
        public string deviceType;
        /// <summary>
        /// Sort keys supplied by the service.
        /// </summary>
        public string[] sortArr;
        public Nullable<bool> onlineStatus;
        public Nullable<bool> cloudStatus;
        public string latitude; // 纬度
        public string longitude; // 经度
        public Nullable<int> picCloudStatus; //图片云状态 0 未过期 ，1已过期 ，2未开通
        public int deviceSource; // 是否云盒子乐橙子设备, 1云盒子 100乐橙, 101海纳
        public int fwVersion; // 固件版本：1.0,  2.0,  3.0
        public int sourceTypeFlag; // 设备类型：1摄像头，2nvr
        /// <summary>
        /// 1 means shielded and 2 means not shielded.
        /// </summary>
        public int videoIsDisable; // 设备视频屏蔽状态 1是 2否	
    }
}
