/*
 * Request for the gateway batch setPowerMode path, with no payload field.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SetPowerMode : NetDataBase
    {
        public static string _ID = "setPowerMode";
        public static string _URL = NetDataBase._proURLs + "/vpaas/gateway/batch/setPowerMode";
    }
}
