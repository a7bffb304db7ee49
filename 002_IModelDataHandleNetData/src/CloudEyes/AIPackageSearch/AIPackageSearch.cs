using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes.AIPackageSearch
{
    /// <summary>
    /// 根据设备编号查询设备已绑定信息和设备对应的订单列表
    /// </summary>
    public class S_GetAbilityBindDeviceCode : NetDataBase
    {
        /// <summary>
        /// Returns a list, so one device code can yield several entries or an empty list.
        /// </summary>
        public static string _ID = "abilityBindDeviceCode";
        public static string _URL = _proURLs + "/orderPro/package/abilityBindDeviceCode";
        public List<AbilityBindDeviceInfo> data;
    }

    /// <summary>
    /// 设备信息
    /// </summary>
    public class AbilityBindDeviceInfo
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string deviceCode { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string deviceName { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string deviceModel { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public string location { get; set; }
        /// <summary>
        /// 设备厂家
        /// </summary>
        public string factoryId { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public string latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public string longitude { get; set; }
        /// <summary>
        /// 在线状态
        /// </summary>
        public bool onlineStatus { get; set; }
        /// <summary>
        /// 视频状态
        /// </summary>
        public bool cloudStatus { get; set; }
        /// <summary>
        /// 图片云存储状态
        /// </summary>
        public bool picCloudStatus { get; set; }
        /// <summary>
        /// 绑定状态
        /// </summary>
        public bool bandStatus { get; set; }
        /// <summary>
        /// 设备来源：0：ezviz , 1：ys7
        /// </summary>
        public int deviceSource { get; set; }
        /// <summary>
        /// 固件版本
        /// </summary>
        public int fwVersion { get; set; }
        /// <summary>
        /// 支持流量播放 0:p2p+cloud,1:p2p,2:cloud
        /// </summary>
        public int sourceTypeFlag { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string typeForTree { get; set; }
        /// <summary>
        /// 0启用 1停用
        /// </summary>
        public int videoIsDisable { get; set; }
    }

    /// <summary>
    /// 终端侧设备AI能力列表查询
    /// </summary>
    public class S_GetDeviceAiAbilityList : NetDataBase
    {
        public static string _ID = "getDeviceAiAbilityList";
        public static string _URL = _proURLs + "/ai/ability/getDeviceAiAbilityList";
        public List<DeviceAiAbility> data;
    }

    /// <summary>
    /// 设备AI能力
    /// </summary>
    public class DeviceAiAbility
    {
        /// <summary>
        /// aiId值类型
        /// </summary>
        public int aiId { get; set; }
        /// <summary>
        /// aiId类型
        /// </summary>
        public string aiType { get; set; }
        /// <summary>
        /// 功能包名字 // 航班号->空人机协同
        /// </summary>
        public string packageName { get; set; }
        /// <summary>
        /// 开关(设备实时返回)  0关闭 1开启
        /// </summary>
        public int aiSwitch { get; set; }
        /// <summary>
        /// 订单Id
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// 应用Id
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 功能描述
        /// </summary>
        public string functionDesc { get; set; }
        /// <summary>
        /// 图标
        /// </summary>
        public string icon { get; set; }
        /// <summary>
        /// AI描述
        /// </summary>
        public string aiDesc { get; set; }
        /// <summary>
        /// AI名字
        /// </summary>
        public string aiName { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int sortNum { get; set; }
        /// <summary>
        /// 订单表主键
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 订单对应的提示音情况 项目播报字段： 啄木鸟（啄木鸟，你坐好，系好安全带），空乘（你好，系好安全 请停放好你的电子产品），航班（机长你好，航班就位，禁止吸烟）
        /// </summary>
        public string broadcastDesc { get; set; }
    }

    /// <summary>
    /// 根据设备编号查询能力包信息
    /// </summary>
    public class S_GetPackageByDeviceCode : NetDataBase
    {
        public static string _ID = "getPackageByDeviceCode";
        public static string _URL = _proURLs + "/orderPro/package/getPackageByDeviceCode";
        /// <summary>
        /// Results come grouped under string keys, each mapping to a list of packages. A key can
        /// hold an empty list.
        /// </summary>
        public Dictionary<string, List<PackageInfo>> data;
    }


    /// <summary>
    /// 能力包信息
    /// </summary>
    public class PackageInfo
    {
        /// <summary>
        /// 能力类型，1-永久授权，2-一年授权，3-三年授权，4-五年授权 
        /// </summary>
        public int aiStatus { get; set; }
        /// <summary>
        /// 能力类型icon
        /// </summary>
        public string aiIcon { get; set; }


        /// <summary>
        /// 功能包名  //啄木鸟
        /// </summary>
        public string aiName;

        /// <summary>
        /// 能力Id,1001啄木鸟,1002空乘,1003航班,1004场景
        /// </summary>
        public long aiType;


        /// <summary>
        /// 能力包对应id
        /// </summary>
        public string[] packageIdList { get; set; }
    }
}
