
/*
 * Describes the IoT calls: one query, S_GetVideoPopupSwitch, with a VideoPopupSettingInfoDto
 * payload; four setter calls that declare only _ID and _URL; and the IotStatusLogDto record shape.
 * Most URLs sit under /iot/client, while S_SetIotAlertViewStatus uses the /alert/alertinfo path.
 */
namespace IModelDataHandle.NetData.CloudEyes.IOT
{
    public class IotStatusLogDto
    {
        public string id;//主键id
        public int alertType;//告警类型
        public string content;//告警内容
        public string createTime;//告警上传时间
        public int exception;//需要查看设备
        public string keyWord;//关键词
        public int antiBullyType;//反欺凌分类
    }

    public class S_GetVideoPopupSwitch : NetDataBase
    {
        public static string _ID = "getVideoPopupSwitch";

        public static string _URL = _proURLs + "/iot/client/video/popup/query";

        public VideoPopupSettingInfoDto data;
    }


    public class VideoPopupSettingInfoDto
    {
        /**
     * 弹出频率(间隔，秒，仅查询时返回) 2至600秒
     */
        public int? frequency;

        /**
         * 开关
         */
        public int @switch;
    }

    public class S_SetIotAlertViewStatus : NetDataBase
    {
        public static string _ID = "setIotAlertViewStatus";

        public static string _URL = _proURLs + "/alert/alertinfo/setIotAlertViewStatus";
    }
    public class S_SetIotCapAndVideo : NetDataBase
    {
        public static string _ID = "setIotCapAndVideo";

        public static string _URL = _proURLs + "/iot/client/device/strategy/set";
    }
    public class S_SetVideoPopupFrequency : NetDataBase
    {
        public static string _ID = "setVideoPopupFrequency";

        public static string _URL = _proURLs + "/iot/client/video/popup/set";
    }
    public class S_SetVideoPopupSwitch : NetDataBase
    {
        public static string _ID = "setVideoPopupSwitch";

        public static string _URL = _proURLs + "/iot/client/video/popup/switch/set";
    }

}
