/*
 * Fetches an alarm image download address and exposes it as the single imageUrl string.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAlarmAIMessagePicture_Pro : NetDataBase
    {
        public string imageUrl;


        public static new string _ID = "imageDownloadAddress";
        public static new string _URL = _BaseURLs + "/gw/pushpro/device/imageDownloadAddress";
    }
}
