/*
 * Response model for the regional-invasion device status call, returning a device code with an
 * integer status.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetRegionalInvasionDeviceStatus : NetDataBase
    {
        public static string _ID = "getRegionalInvasionDeviceStatus";
        public static string _URL = _aiproURLs + "/RegionalInvasion/getDeviceStatus";
        public NetDataRegionalInvasionDeviceStatus data;

    }

    public class NetDataRegionalInvasionDeviceStatus
    {
        public string deviceCode;
        public int status;

    }
}
