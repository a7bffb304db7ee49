/*
 * Video security data for a device: camera and dormancy status, video secret name and key, DDNS,
 * device type and voice flag, all strings.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetTroopVideoSecurityCode_Pro : NetDataBase
    {
        public string cameraStatus;
        public string dormancyStatus;
        public string videoSecretName;
        public string videoSecretKey;
        public string ddns;
        public string deviceType;
        public string voicePlayFlag;
        public static new string _ID = "getTroopVideoSecurityCode";
        public static new string _URL = _proURLs + "/videoPro/getTroopVideoSecurityCode";

    }
}
