/*
 * Request ID and URL for setting a device's sound flag under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetDeviceHaveSound : NetDataBase
    {
        public static string _ID = "setDeviceHaveSound";
        public static string _URL = _aiproURLs + "/group/setDeviceHaveSound";
    }
}
