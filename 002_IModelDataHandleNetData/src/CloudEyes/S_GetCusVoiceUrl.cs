/*
 * Request for alertPro getCusVoiceUrl; data starts as an empty string, so it is non-null before
 * any assignment.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetCusVoiceUrl : NetDataBase
    {
        public static string _ID = typeof(S_GetCusVoiceUrl).ToString();
        public static string _URL = NetDataBase._proURLs + "/alertPro/setting/getCusVoiceUrl";

        public string data = "";
    }
}
