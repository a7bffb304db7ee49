/*
 * Request for alertPoint selectByUserIdAndDeviceCode; data is kept as a single string rather than
 * a typed object.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAlertMessageConfig : NetDataBase
    {
        public static string _ID = typeof(S_GetAlertMessageConfig).ToString();
        public static string _URL = NetDataBase._proURLs + "/alertPoint/selectByUserIdAndDeviceCode";

        public string data;
    }
}
