using System.Collections.Generic;


namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// Uses the same endpoint as S_GetDeviceAbility2 under a separate _ID, so playback requests
    /// stay apart.
    /// </summary>
    public class S_GetDeviceAbility2ForPlayback : NetDataBase
    {
        public GetDeviceAbilityList data;
        /// <summary>
        /// _ID is the full type name, which keeps it from clashing with "getDeviceAbility2".
        /// </summary>
        public static new string _ID = typeof(S_GetDeviceAbility2ForPlayback).ToString();
        public static new string _URL = _proURLs + "/vpaas/gateway/batch/getDeviceAbility2";
    }

    /// <summary>
    /// Ability query over the batch gateway.
    /// </summary>
    public class S_GetDeviceAbility2 : NetDataBase
    {
        public GetDeviceAbilityList data;
        public static new string _ID = "getDeviceAbility2";
        public static new string _URL = _proURLs + "/vpaas/gateway/batch/getDeviceAbility2";
    }

    /// <summary>
    /// 非联网协议设备能力查询
    /// </summary>
    public class GetDeviceAbilityList
    {
        public List<GetDeviceAbility2> getDeviceAbility2;//查询非协议设备配置数据返回结果
    }
    /// <summary>
    /// One device's abilities in groups; a group missing from the reply stays null.
    /// </summary>
    public class GetDeviceAbility2
    {
        public DeviceInfo3 deviceInfo;//设备信息
        public CameraInfo cameraInfo;//摄像头配置信息
        public TimePolicy timePolicy;//定时策略配置信息
        public Ai ai;//AI分析配置信息
    }
    /// <summary>
    /// Device ability info; ints that are absent from the reply read as 0.
    /// </summary>
    public class DeviceInfo3
    {
        public string deviceVersion; //设备软件版本，仅应答存在
        public string sdkVersion; //应用程序版本，仅应答存在
        public string fwerVersion; //固件版本，仅应答存在
        /// <summary>
        /// Used with chnStartNum to list channels, e.g. start 1 and max 4 give channels 1 to 4.
        /// </summary>
        public int maxChnNum; //最大支持通道数，仅应答存在	需要按iOS客户端能力特化云侧下发字段
        public int chnStartNum; //起始通道号，仅应答存在	需要按iOS客户端能力特化云侧下发字段
        public int deviceFlag;//设备标识
        public int awakeAbility;//休眠能力
        public int deviceType;//设备类型      101 AGT 消费级 102 AGT 商业级  103 AGT 商用综合版  201 AI盒 202 智能中枢
        public int energyType;//耗电类型
        public int powersupply;//供电设备   0 有线供电  1 电池供电 2 电池+太阳能
        public int powerModeAbility;//电量详细        0 - 5V 1A标准供电  1 - 5V 2A大电流供电
        public int simAbility;//4G能力
        public int realTimeDiagnosisAbility;//云台是否可以被实时诊断	1 可诊断  0 不可以诊断
        /// <summary>
        /// The field name AIO in capitals must match the reply key.
        /// </summary>
        public Aio AIO;
    }
    /// <summary>
    /// Ability flags for AIO devices: 1 supported, 0 not.
    /// </summary>
    public class Aio
    {
        public int onvifAbility;//需要判定是否能够支持ONVIF协议	1：支持  0：不支持
        public int gb28181Ability;//必须判定是否具有国标28181能力	1：具备  0：没有国标28181会话能力
        public int mediaStorageAbility;//是否可以设置媒介存储方式	1：可以设置 0:不可以	根据客户端需求下发
        public int aiAnalyseAbility;//是否支持AI分析
        public int qbIPCStreamAccessAbility;//是否支持将设备上摄像头信息转换成钱币兼容模式，钱币规格报警推送给钱币平台 1:支持 0:不支持，仅限AIO设备
        public int qbIPCManageAbility;//是否支持钱币IPC管理 1:支持 0:不支持 仅限AIO设备
        public int qbControlChannlAbility;//是否支持钱币IPC控制通道接受并上报钱币格式报警	1:支持 0:不支持 仅限AIO设备
    }
    /// <summary>
    /// Camera ability flags, mostly 1 supported and 0 not.
    /// </summary>
    public class CameraInfo
    {
        public PtzInfo ptzInfo;//云台配置信息
        public int recordAbility;//录像开关能力	0:不支持开关 1:支持开关                          按客户端需求下发
        public int osdSetAbility;//是否支持OSD	0:不支持OSD 1:支持OSD                            按客户端需求下发
        public int osdSetExpandAbility;//是否支持OSD字段扩展
        /// <summary>
        /// A string with one value per camera, comma separated, e.g. "1,0" means only the first
        /// camera supports it.
        /// </summary>
        public string voicePlayAbility;//是否支持语音播放	0:不支持 1:支持 各摄像头以逗号隔开
        public int exclusionAbility;//是否支持追他功能 0:不支持 1:支持                               按客户端需求下发
        public int alarmSoundSet;//是否支持报警声开关设置 0:不支持 1:支持
        public int audioPlaying;//是否支持播放广播
        public int threeDAbility;//三维定位能力开关 0:不支持 1:支持 	按客户端需求下发
        public int channelAbility;//能力通道列表	                                            按客户端需求下发
        public int cloudBroadcast;//云广播功能开关 0:不支持 1:支持
        public int gat1400Ability;//1400推送	0:不支持 1:支持
        public int voiceBroadcast;//是否支持有线语音播放 0：不支持 1：支持，按客户端需求下发
        public int lampAbility;//探照灯能力开关 0:不支持 1:支持                                按客户端需求下发
        public int statusLampAbility;//状态指示灯能力 0:不支持 1:支持
        public int voiceAlarmAbility;//声光报警器能力 0:不支持 1:支持
        public int imsAbility;//云台视频控制能力；0:不支持 1:支持，仅AGT支持
        public int cloudLogAbility;//云存储能力；0不支持，1支持
        public int superCodesAbility;//超码场景配置能力；0:不支持 1:支持
        public int videoControl;//音视频通道相关                                                  按客户端需求下发
        public int alarmSoundExecuteTimeAbility;//报警声持续时间能力
        public int silenceRestartAbility;//静默接口重启能力
        public int osdCommonSetAbility;//是否支持OSD公共配置  0:不支持OSD 1:支持OSD
        public int externalSpeakerAbility;//外放音响能力开关，以及消声器 0:不支持 1:支持
        public int irRedAbility;//强制红外控制 0:不支持，1:支持
        public int inversionAbility;//反色功能控制 0:不支持；1:支持
        public int withScreenAbility;//是否有屏
        public int videoPlayAbility;//视频播放
        public int callButtonAbility;///1：支持 0：不支持呼叫按钮能力对应的云媒体功能
        public int hangUpButtonAbility;//1：支持 0：不支持挂断按钮能力对应的云媒体功能
        /// <summary>
        /// One entry per stream format.
        /// </summary>
        public List<Streamer> streamers;//各封装格式通道配置
        public int wdrAbility;//宽动态能力开关 0:不支持 1:支持
        public int stayAlarmAbility;//逗留防区能力开关 0:不支持 1:支持
        public int breakAlarmAbility;//非法闯入防区能力开关 0:不支持 1:支持
        public int doorbellAbility;
    }
    public class TimePolicy
    {
        public int timingAwakeAbility;//定时唤醒能力	1支持 0不支持
        public int timingTaskAbility;//定时任务能力 1支持 0不支持
    }
    /// <summary>
    /// AI abilities, mostly string flags; "1" means supported.
    /// </summary>
    public class Ai
    {
        public string aiHighParabolicAlarmAbility;//AI高抛检测能力
        public string aiBatteryBikeAlarmAbility;//AI电动车入室检测能力
        public string aiFireAlarmAbility;//AI火情检测能力
        public FaceInfo faceInfo;
        public string carNum;//车牌号码
        public FenceInfo fenceInfo;
        public string aiPersonCountAbility;//AI人数统计（展厅客流统计）能力
        public string cloudCameraAbility;//空中云眼鱼眼联动能力
        public string fallDownAbility;//AI摔倒检测
        public string petAbility;//AI宠物检测能力
        public string timeBreviaryAbility;//AI危险区干预能力
        public string childGuardAbility;//AI看护能力开关
        public string carAnalyseAbility;//汽车AI分析能力                                           按客户端需求下发
        public string humanDetectAbility;//AI 人体检测能力                                           对应高级资源包的移动侦测
        public string aiMotionControlAbility;//AINAS支持Motion控制                                   1支持 0不支持
        public string cryAlarmAbility;//移动侦测哭声报警能力(AI分析)                                   0 不支持                        1支持
        public string humanDetectNewAbility;//AI 人体检测能力 新协议字段                            对应基础增值服务包的移动侦测
        public string oneKeyAlarmPushStreamAbility;//支持一键报警推流视频策略                                 0不支持 1支持
        public string temperatureDetectAbility;//AI温度检测能力
        public string holdWeaponDetectAbility;//AI持械检测能力
        public string scuffleDetectAbility;//AI持械检测能力
        public string helmetAlarmAbility;//AI摩托骑车未戴头盔检测能力
        public string illegalParkRecognitionAbility;//AI电动车乱停放识别能力等级          0-安吉版(目前涂鸦系列产品),1-又见版本(兼容以前的移动侦测)
        public string vehiclesHelmetAlarmAbility;//AI车辆未戴头盔检测能力
        public ChannelOccupancy channelOccupancy;//AI通道占用数
        public string rubbishDisposalAbility;//AI垃圾直排识别（1代表支持，0代表不支持）
        public string dustbinOverflowAbility;//AI垃圾桶满溢识别（1代表支持，0代表不支持）
        public string constructionRubbishAbility;//AI装修垃圾识别（1代表支持，0代表不支持）
        public string packingRubbishAbility;//AI快递包装垃圾识别（1代表支持，0代表不支持）
        public string privacyMaskAbility;//AI隐私遮蔽识别（1代表支持，0代表不支持）
        public string personGatherAbility;//AI人员聚集检测
        /// <summary>
        /// The only int flag in this class.
        /// </summary>
        public int aovAbility;//支持按照AI类型统计目标出现次数能力(1支持)
    }
    /// <summary>
    /// Face abilities under two protocol versions.
    /// </summary>
    public class FaceInfo
    {
        public int faceCapture;//人脸抓拍能力	1支持 0不支持	对应高级资源包的人脸识别  (协议1.0)
        /// <summary>
        /// 0 means not supported; otherwise the value is the number of faces supported.
        /// </summary>
        public int faceRecognition;//人脸能力	0不支持 100-xxxxxx支持张数（xxxxxx为支持的张数）	对应基础增值服务包的人脸识别(协议1.0)
        public int faceCapture2;//人脸抓拍能力	1支持 0不支持  对应基础增值服务包的人脸识别  (协议2.0)
        public int faceRecognition2;//人脸能力	0不支持 100-xxxxxx支持张数（xxxxxx为支持的张数）对应高级资源包的人脸识别(协议2.0)
        public int picMaxNum;//图片最大条数能力
    }
    /// <summary>
    /// Fence abilities: 1 supported, 0 not.
    /// </summary>
    public class FenceInfo
    {
        public int fence;//重点区域  0:不支持 1:支持           	对应高级资源包的重点区域
        public int vehicle;//闯入载具  0:不支持 1:支持         	对应高级资源包的闯入载具
        public int noneveh;//闯入非载具区域  0:不支持 1:支持	对应高级资源包的闯入载具
        public int stay;//逗留检测   0:不支持 1:支持          	对应高级资源包的逗留检测
    }
    /// <summary>
    /// AI channels used per task.
    /// </summary>
    public class ChannelOccupancy
    {
        public int indoorFireFight;//室内火情检测
        public int outdoorVerb;//室外广告牌检测
        public int outdoorConstruction;//室外建筑施工
    }
    /// <summary>
    /// Stream settings as strings.
    /// </summary>
    public class Streamer
    {
        public string streamID;//封装格式 RTSP HTSP
        public string resolutionAbility;//视频大小
        public string videoEncAbility;//视频编码格式
        public string maxBitRateAbility;//最大码流
    }
    /// <summary>
    /// Request item for a device; type 0 means take effect and 1 means stop.
    /// </summary>
    public class RequestDevice
    {
        public string deviceId {
            get;
            set;
        }//设备ID
        public int type {
            get;
            set;
        }//操作类型(0：生效，1：失效)
    }
}
