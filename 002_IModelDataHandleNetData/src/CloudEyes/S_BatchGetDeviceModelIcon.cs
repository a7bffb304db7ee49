/*
 * Batch device-model icon request. data is typed object, so it can hold whatever shape the
 * response carries.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_BatchGetDeviceModelIcon : NetDataBase
    {
        public object data;

        public static new string _ID = typeof(S_BatchGetDeviceModelIcon).ToString();
        public static new string _URL = _proURLs + "/iot/device/batchGetDeviceModelIcon";
    }
}
