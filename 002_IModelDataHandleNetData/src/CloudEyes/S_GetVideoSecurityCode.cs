using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// Security code and secret for a device's video stream.
    /// </summary>
    public class S_GetVideoSecurityCode : NetDataBase
    {
        public static string _ID = "getVideoSecurityCode";
        public static string _URL = _proURLs + "/video/getVideoSecurityCode";
        /// <summary>
        /// 1 摄像机，2 小乌龟，3 video-local，4 superCamera
        /// </summary>
        public int? deviceType;
        /// <summary>
        /// 是否支持语音播放（1支持语音， 2不支持语音）
        /// </summary>
        public int? voicePlayFlag;
        /// <summary>
        /// 摄像机状态
        /// </summary>
        public Int32 cameraStatus;

        /// <summary>
        /// 0 正常状态, 1 休眠状态 , 2 首次安装 ,3 恢复出厂设置中
        /// </summary>
        public Int32 dormancyStatus;

        /// <summary>
        /// Secret name and key for the device's video.
        /// </summary>
        public string videoSecretName;
        public string videoSecretKey;
        public string ddns;
    }
}
