/*
 * Response model for the ZJ device ability call, keyed by its full type name; data holds one
 * integer storageAbility.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class GetDeviceAbilityData
    {
        public int storageAbility;
    }

    public class S_ZJ_GetDeviceAbility : NetDataBase
    {
        public static string _ID = typeof(S_ZJ_GetDeviceAbility).ToString();
        public static string _URL = _proURLs + "/equipment/sdk/ZJ_GetDeviceAbility";

        public GetDeviceAbilityData data;
    }
}
