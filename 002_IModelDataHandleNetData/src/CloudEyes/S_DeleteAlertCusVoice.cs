/*
 * Request for alertPro deleteAlertCusVoice; _ID is the full type name and no payload field is
 * declared.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeleteAlertCusVoice : NetDataBase
    {
        public static string _ID = typeof(S_DeleteAlertCusVoice).ToString();
        public static string _URL = NetDataBase._proURLs + "/alertPro/setting/deleteAlertCusVoice";
    }
}
