/*
 * Reads device ability switches into featureSet. The path sits under /app/v2/common on _BaseURLs.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetDeviceAbilitySwitch_Pro : NetDataBase
    {
        public NetDataFeatureSet featureSet;
        public static new string _ID = "getDeviceAbilitySwitch";
        public static new string _URL = _BaseURLs + "/app/v2/common/getDeviceAbilitySwitch";
    }
}
