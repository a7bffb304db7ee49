using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// Config query over the batch gateway.
    /// </summary>
    public class S_GetDeviceConfig2 : NetDataBase
    {
        public GetDeviceConfig2 data;
        public static new string _ID = "getDeviceConfig2";
        public static new string _URL = _proURLs + "/vpaas/gateway/batch/getDeviceConfig2";
    }
    public class GetDeviceConfig2
    {
        public List<GetDeviceConfig2List> getDeviceConfig2;//查询非协议设备配置数据返回结果
    }

    /// <summary>
    /// Config groups reusing the Ai ability model.
    /// </summary>
    public class GetDeviceConfig2List
    {
        public DeviceInfo4 deviceInfo;
        public CameraInfo2 cameraInfo;
        public TimePolicy2 timePolicy;
        public Ai ai;
    }
    /// <summary>
    /// Device state; level and mode arrive as strings.
    /// </summary>
    public class DeviceInfo4
    {
        public string volume;
        public int netType;
        public string powerLevel;//电量
        public string powerMode;//充电状态
        public List<AIOChnInfo> aioChnInfo;//AIO通道信息
        public List<AIOChnStatusInfo> aioChnStatusInfo;//AIO通道状态信息
        public AIODevInfo aioDevInfo;//AIO设备硬件信息
    }

    /// <summary>
    /// AIO channel entry.
    /// </summary>
    public class AIOChnInfo
    {
        public string chnID;//通道ID
        public int bindStatus;//绑定状态
        public int useStatus;//使用状态
        public string chnName;//通道名称
        public string gbID;//国标ID
        public string qbID;//钱币ID
        public string token;//预做绑定的token
    }

    /// <summary>
    /// Channel state, with AI analysis per channel.
    /// </summary>
    public class AIOChnStatusInfo
    {
        public string chnID;
        public int connect;//接入状态
        public int storage;//存储状态
        public List<AIAnalyse> aiAnalyse;//AI分析配置情况
    }

    public class AIAnalyse
    {
        public string typeId;//AI类型ID
        public string eventId;//事件ID
        public int run;//运行状态
    }

    /// <summary>
    /// AIO hardware info; the nested objects are null when absent.
    /// </summary>
    public class AIODevInfo
    {
        public string manufacturer;//厂商信息
        public int model; //型号
        public int serialNumber;//序列号
        /// <summary>
        /// Per its note, 0 means one system and 1 means Android.
        /// </summary>
        public OperatingSystem2 operatingSystem; //系统为0代表申通  为1代表安卓
        public Memory memory;
        public Storage storage;
        public CPU cpu;
        public GPU gpu;
        public NPU npu;
    }

    public class OperatingSystem2
    {
        public string name;
        public string version;
    }

    public class Memory
    {
        public string total;
        public string available;
    }

    public class Storage
    {
        public string total;
        public string available;
    }

    /// <summary>
    /// Field names are capitalised to match the reply keys exactly.
    /// </summary>
    public class CPU
    {
        public string Manufacturer;
        public string Model;
        public string Cores;
        public string ClockSpeed;
        public string Useage;
    }

    public class GPU
    {
        public string Manufacturer;
        public string Model;
        public string Cores;
        public string ClockSpeed;
        public string Useage;
    }

    public class NPU
    {
        public string Manufacturer;
        public string Model;
        public string Cores;
        public string ClockSpeed;
        public string Useage;
    }
    /// <summary>
    /// Camera config values.
    /// </summary>
    public class CameraInfo2
    {
        public OsdInfo osdInfo;//OSD配置信息
        public int gat1400Switch;//1400开关
        public int superCodesStatus;//超码状态
        public int externalSpeakerStatus;//外扩音箱开关
        public List<CruiseInfo> cruiseInfo;//巡航配置信息
        public int irRedMode;//强制红外配置信息
        public int inversionType;//反色配置信息
        public ScreenHardwareInf screenHardwareInf;//屏幕配置信息
        public VideoPlayInf videoPlayInf;//视频播放配置信息
        public int wdrMode; //宽动态配置信息
        public int pilotLightStatus;//状态指示灯开关
        /// <summary>
        /// recordDuration and cloudRecordDuration are separate fields with the same note; read the
        /// one the service fills.
        /// </summary>
        public int recordDuration;//云录像时长
        public int cloudRecordDuration;//云录像时长
    }
    public class OsdInfo
    {
        /// <summary>
        /// Values run 1 to 6, top left through bottom centre.
        /// </summary>
        public int osdPosition;//OSD的位置，参考右键菜单OSD的实现样式 OSD显示位置：  1:左上  2:左下  3:右上  4:右下 5:中上 6:中下
        public string osdName;//OSD内容：  设备宏  $yyyy$ -$mm$ -$dd$ $hh$ :$mm$ :$ss$  年：  $yyyy$  月：  $mm$  日：  $dd$  时：  $hh$  分：  $mm$  秒：  $ss$
        public int osdCommonSwitch;// 公共osd开关  1 开 0 关
        public int osdCustomSwitch;//用户自定义OSD开关  1 开 0 关
        /// <summary>
        /// Here the order differs from osdPosition: 2 is top right and 3 bottom left.
        /// </summary>
        public int osdCommonPosition;//公共信息的位置，参考右键菜单OSD的实现样式  1 左上 2 右上 3 左下 4 右下
        public int osdCommonFormat;//公共信息的格式  1 丞传设备SN  2 设备名称 3 设备IMEI  4 设备SN
    }
    /// <summary>
    /// Cruise route with its preset points in order.
    /// </summary>
    public class CruiseInfo
    {
        public string cruiseID;//巡航ID
        public string name;//巡航名称
        public List<PresetPoint> presetPoints;//<预置位数组>
    }

    /// <summary>
    /// Preset values arrive as strings.
    /// </summary>
    public class PresetPoint
    {
        public string presetID;//预置位ID
        public string dwellTime;//停留时间
        public string speed;//巡航速度
    }

    /// <summary>
    /// Screen sizes as strings; convert them before any math.
    /// </summary>
    public class ScreenHardwareInf
    {
        public string screenSize;//屏幕尺寸 inch
        public string resolution;//分辨率
        public string width;//宽
        public string height;//高
        public string dpi;//dpi
        public string supportTouchFlag;//支持触摸与否1支持 0 不支持
    }

    /// <summary>
    /// Playback settings as strings; rateType 1 is CBR and 2 is VBR.
    /// </summary>
    public class VideoPlayInf
    {
        public string quality;//质量
        public string resolution;//分辨率
        public string width;//宽
        public string height;//高
        public string frameRate;//帧率
        public string biteRate;//比特率大小
        public string rateType;//码流类型  1 CBR恒定码率  2 VBR可变码率
    }

}
