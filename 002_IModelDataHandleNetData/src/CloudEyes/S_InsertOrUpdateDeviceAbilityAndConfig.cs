/*
 * Request ID and URL for inserting or updating device ability and config; the reply adds nothing
 * beyond NetDataBase.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_InsertOrUpdateDeviceAbilityAndConfig : NetDataBase
    {
        public static string _ID = "insertOrUpdateDeviceAbilityAndConfig";
        public static string _URL = _proURLs + "/device/insertOrUpdateDeviceAbilityAndConfig";
    }
}
