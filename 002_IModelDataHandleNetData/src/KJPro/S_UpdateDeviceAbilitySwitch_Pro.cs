/*
 * Updates device ability switches, under the same /app/v2/common prefix as
 * S_GetDeviceAbilitySwitch_Pro.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_UpdateDeviceAbilitySwitch_Pro : NetDataBase
    {
        public static new string _ID = "updateDeviceAbilitySwitch";
        public static new string _URL = _BaseURLs + "/app/v2/common/updateDeviceAbilitySwitch";
    }
}
