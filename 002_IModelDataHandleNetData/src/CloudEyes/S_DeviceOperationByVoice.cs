/*
 * Request for the cloudBroadcast deviceOperationByVoice path, declaring only its _ID and _URL.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceOperationByVoice : NetDataBase
    {
        public static string _ID = "deviceOperationByVoice";
        public static string _URL = NetDataBase._proURLs + "/devicePro/cloudBroadcast/deviceOperationByVoice";
    }
}
