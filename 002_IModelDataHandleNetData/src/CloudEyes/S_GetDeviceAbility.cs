/*
 * Three response models hit the same device ability URL and share the same deviceList shape,
 * differing only in ID, which keeps replies for the general, cloud-play and pre-live cases under
 * separate keys.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetDeviceAbility : NetDataBase
    {
        /// <summary>
        /// This ID is a fixed string, whereas the other two use their full type names.
        /// </summary>
        public static string _ID = "getDeviceAbility";
        public static string _URL = _proURLs + "/device/getDeviceAbility";
        public List<NetDataDeviceAbility> deviceList;
    }

    public class S_GetDeviceAbilityForCloudPlay : NetDataBase
    {
        public static string _ID = typeof(S_GetDeviceAbilityForCloudPlay).ToString();
        public static string _URL = _proURLs + "/device/getDeviceAbility";
        public List<NetDataDeviceAbility> deviceList;
    }
    public class S_GetDeviceAbilityBeforeLive : NetDataBase
    {
        public static  string _ID = typeof(S_GetDeviceAbilityBeforeLive).ToString();
        public static  string _URL = _proURLs + "/device/getDeviceAbility";
        /// <summary>
        /// 设备能力。v2.0.0版本添加该参数
        /// </summary>
        public List<NetDataDeviceAbility> deviceList;
    }
}
