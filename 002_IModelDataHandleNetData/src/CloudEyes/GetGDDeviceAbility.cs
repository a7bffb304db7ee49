/*
 * Describes the devicePro getDeviceAbility request; its payload nests device info, camera
 * abilities with a PTZ block, and AI abilities with face and fence sub-blocks. Almost every
 * ability flag is a string, so callers compare text rather than numbers; channelAbility is the
 * only int, and each nested block stays null when not set.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetGDDeviceAbility : NetDataBase
    {
        /// <summary>
        /// _ID is the fixed text getGDDeviceAbility, while the path ends in getDeviceAbility.
        /// </summary>
        public static string _ID = "getGDDeviceAbility";
        public static string _URL = NetDataBase._proURLs + "/devicePro/manage/getDeviceAbility";

        public GetGDDeviceAbility data;
    }

    public class GetGDDeviceAbility
    {
        public GDDeviceInfo deviceInfo;
        public GDCameraInfo cameraInfo;
        public GDAi ai;
    }
    public class GDDeviceInfo
    {
        public string deviceVersion;
        public string sdkVersion;
        public string fwerVersion;
        /// <summary>
        /// maxChnNum and chnStartNum are numbers carried as strings; parse them before any channel
        /// arithmetic.
        /// </summary>
        public string maxChnNum;
        public string chnStartNum;
        public string deviceFlag;
    }
    public class GDCameraInfo
    {
        public PtzInfo ptzInfo;
        public string recordAbility;
        public string osdSetAbility;
        public string voicePlayAbility;
        public string exclusionAbility;
        public string alarmSoundSet;
        public string audioPlaying;
        public string threeDAbility;
        /// <summary>
        /// Being an int, an absent channelAbility reads as 0 rather than null like its string
        /// neighbours.
        /// </summary>
        public int channelAbility;
        public string cloudBroadcast;
        public string gat1400Ability;
        public string voiceBroadcast;
    }
    public class PtzInfo
    {
        public string panAbility;
        public string tiltAbility;
        public string zoomAbility;
        public string speedAbility;
        public string attachPTZAbility;
        public string setCuriseAbility;
    }
    public class GDAi
    {
        public string aiHighParabolicAlarmAbility;
        public string aiBatteryBikeAlarmAbility;
        public string aiFireAlarmAbility;
        public GDFaceInfo faceInfo;
        public string carNum;
        public GDFenceInfo fenceInfo;
        public string aiFaceDiscernAbility;
        public string aiPersonCountAbility;
        public string cloudCameraAbility;
        public string fallDownAbility;
        public string petAbility;
        public string timeBreviaryAbility;
        public string childGuardAbility;
        public string carAnalyseAbility;
    }
    public class GDFaceInfo
    {
        public string faceCapture;
        public string faceRecognition;
        public string faceModel;
        public string picMaxNum;
    }
    public class GDFenceInfo
    {
        public string fence;
        public string vehicle;
        public string noneveh;
        public string stay;
    }
}
