/*
 * Request for alertPro saveAlertCusVoice; _ID is the full type name and no payload field is
 * declared.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SaveAlertCusVoice : NetDataBase
    {
        public static string _ID = typeof(S_SaveAlertCusVoice).ToString();
        public static string _URL = NetDataBase._proURLs + "/alertPro/setting/saveAlertCusVoice";
    }
}
