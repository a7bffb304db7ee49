/*
 * Declares three requests that share the cascadePro qryDevicePer path and the QryDevicePerDto
 * payload, differing only in _ID. The payload lists per-feature permission flags for one device,
 * an optional fixed date range, a weeks string and a list of TimePeriod windows, with all times
 * kept as strings.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class QryDevicePerDto
    {
        public string deviceCode;
        public string source;	//设备来源  云盒子  广电 facebox
        public int livePer;
        public int backSeePer;
        public int voicePer;
        public int warnInfoPer;
        public int aiServicePer;
        /// <summary>
        /// These six flags start at 1, while livePer, backSeePer, voicePer, warnInfoPer,
        /// aiServicePer and the two watermark flags start at 0; a fresh instance reads recordPer 1
        /// but livePer 0.
        /// </summary>
        public int recordPer = 1;	// 录像权限
        public int cloudDownPer = 1;	// 云录下载权限
        public int voiceIntercomPer = 1;	// 语音对讲权限
        public int sdOrRecordPer = 1;	// sd卡或录像状态
        public int deviceFuncAvailPeriod = 1 ; // 当前时间是否可用
        public int ifEnabled = 1 ; //是否启用
        public int playWaterPer;//播放水印
        public int cutWaterPer;// 切片水印
        public TimePeriod fixedDate;
        public string weeks;
        public List<TimePeriod> ableTimes;
    }
    public class TimePeriod
    {
        public string startTime;
        public string endTime;
    }
    public class S_QryDevicePer : NetDataBase
    {
        public static string _ID = "qryDevicePer";
        public static string _URL = NetDataBase._proURLs + "/cascadePro/qryDevicePer";

        public QryDevicePerDto data;
    }

    public class S_QryDevicePerBeforeLive : NetDataBase
    {
        public static string _ID = "S_QryDevicePerBeforeLive";
        public static string _URL = NetDataBase._proURLs + "/cascadePro/qryDevicePer";

        public QryDevicePerDto data;
    }

    public class S_QryDevicePerForTVWall : NetDataBase
    {
        public static string _ID = "S_QryDevicePerForTVWall";
        public static string _URL = NetDataBase._proURLs + "/cascadePro/qryDevicePer";

        public QryDevicePerDto data;
    }
}
