/*
 * Request ID, taken from the full type name, and URL for adding an alert point.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetAlertMessageConfig : NetDataBase
    {
        public static string _ID = typeof(S_SetAlertMessageConfig).ToString();
        public static string _URL = _proURLs + "/alertPoint/add";
    }


}
