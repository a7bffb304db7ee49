/*
 * Declares the batch alert-receive-switch request. Its _ID is the full type name, and _URL is
 * concatenated onto _proURLs once, when the static fields are set.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_BatchAlertReceiveSwitch : NetDataBase
    {
        public static new string _ID = typeof(S_BatchAlertReceiveSwitch).ToString();
        public static new string _URL = _proURLs + "/alertPro/setting/batchAlertReceiveSwitch";
    }
}
