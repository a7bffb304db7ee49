/*
 * Request ID and URL for updating alert user config attributes; the ID differs from the class
 * name.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetMsgPushConfig : NetDataBase
    {
        public static string _ID = "updateAlertUserConfAttr";
        public static string _URL = _proURLs + "/alert/conf/updateAlertUserConfAttr";
    }
}
