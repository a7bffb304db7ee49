/*
 * Declares four requests that all point at the same devicePro gatherStateInfo path and carry an
 * array of GatherStateInfoResp, differing only in their _ID text, plus the nested per-device
 * record types. Each GatherStateInfoResp gathers a device's network, package binding, online and
 * platform flags, with sub-objects bindVideoGather, nvr and externalSpeaker that stay null when
 * not set. Most flags are plain ints that read 0 when absent, while fwVersion and isRelatedIot are
 * Nullable<int>, so a missing value stays distinct from 0.
 */
using System;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GatherStateInfo : NetDataBase
    {
        public static string _ID = "S_GatherStateInfo";
        public static string _URL = NetDataBase._proURLs + "/devicePro/gatherStateInfo";

        /// <summary>
        /// Each element carries its own deviceCode, and the array itself stays null until assigned.
        /// </summary>
        public GatherStateInfoResp[] data;
    }

    public class S_GatherStateInfoForCloudPlay : NetDataBase
    {
        public static string _ID = "S_GatherStateInfoForCloudPlay";
        public static string _URL = NetDataBase._proURLs + "/devicePro/gatherStateInfo";

        public GatherStateInfoResp[] data;
    }

    //批量查询代客采云
    public class S_GatherStateInfoForUrgent : NetDataBase
    {
        public static string _ID = "S_GatherStateInfoForUrgent";
        public static string _URL = NetDataBase._proURLs + "/devicePro/gatherStateInfo";

        public GatherStateInfoResp[] data;
    }

    public class S_GatherStateInfoForTVWall : NetDataBase
    {
        public static string _ID = "S_GatherStateInfoForTVWall";
        public static string _URL = NetDataBase._proURLs + "/devicePro/gatherStateInfo";

        public GatherStateInfoResp[] data;
    }
    public class GatherStateInfoResp
    {
        public bindVideoGatherData bindVideoGather { get; set; } // 是否绑定视频采云套餐及相关数据
        public int accNetType { get; set; } //表示设备联网方式(0:WIFI联网,1:4G/5G网络,2:以太网网络，3:NB-IOT联网...)
        public string deviceCode { get; set; } // 设备ID
        public string treeType { get; set; } // 设备类型
        public int cloudBind { get; set; } //表示是否绑定视频云套餐，0:否 1：是
        public int picCloudBind { get; set; } // 是否绑定图片云套餐 0:否 1：是
        public string aiBindType { get; set; } // 是否绑定ai包 0:未绑定 1：绑定智能视频采云包 2：绑定AI授权套
        public int online { get; set; } //表示设备是否在线，0:不在线 1：在线
        public int gat1400 { get; set; }  // 表示是否绑定gat1400套餐,0:否 1：是
        public int selfbind { get; set; } // 表示设备是否是自维摄像头，可以判断是否提示预约
        public int cascadePlatformType { get; set; } //表示设备是否平台接入：0:直连 1：平台接入' 
        /// <summary>
        /// videoIsDisable, fwVersion, isRelatedNvr and alertSosAbility are fields, not properties
        /// like most neighbours, so reflection over properties alone will not see them; the default
        /// 0 here matches neither of the two values listed.
        /// </summary>
        public int videoIsDisable; // 设备视频屏蔽状态 1是 2否
        public int deviceSource { get; set; } // 是否云盒子乐橙子设备, 1云盒子 100乐橙, 101海纳
        /// <summary>
        /// A missing version reads as null; the type holds whole numbers only, not fractional
        /// versions.
        /// </summary>
        public Nullable<int> fwVersion; // 固件版本：1.0,  2.0,  3.0
        public int isRelatedNvr;
        public Nvr nvr { get; set; }
        public ExternalSpeaker externalSpeaker { get; set; }
        public Nullable<int> isRelatedIot { get; set; } // 是否关联IOT，0：否，1：是
        public int alertSosAbility;//1支持 2不支持（报警事件区分gbSos = 42, tySos = 2566, // 涂鸦sos
    }

    public class ExternalSpeaker
    {
        public Nullable<int> externalSpeakerAbility; //能力: 1支持 2：不支持
        public Nullable<int> externalSpeakerStatus; //状态: 0：未连接1：已连接
    }
    public class Nvr
    {
        public int gb { get; set; }  // 是否国标,0:否 1：是
        public int sb { get; set; }  //  是否覆盖设备,0:否 1：是
        public int qb { get; set; }  //  是否三级联网,0:否 1：是
    }

    public class bindVideoGatherData
    {
        public int isCostVideoDevice { get; set; } // 是否计费设备 0不是 1是
        public int videoGatherType { get; set; } // 是否计费设备或购买套餐 0不是 1是
        public string id { get; set; }
        public string orderId { get; set; }
        public string source { get; set; }
        public int isCloud { get; set; }
        public string accNum { get; set; } // 账号ID
        public string subAccNum { get; set; } // 子账号ID
        /// <summary>
        /// The counts are strings here, while BindVideoInfoDto holds openCount, userCount and
        /// noCount as Nullable&lt;int&gt;, so convert before comparing the two.
        /// </summary>
        public string openCount { get; set; } // 开启数
        public string userCount { get; set; } // 使用数
        public string noCount { get; set; } // 终止数
        public string startTime { get; set; } // 套餐开始时间
        public string endTime { get; set; } // 套餐到期时间
        public string packageName { get; set; } // 套餐名称
    }
}
