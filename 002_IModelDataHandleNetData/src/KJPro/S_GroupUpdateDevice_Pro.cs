/*
 * Adds device info to a group. groupId is typed object, so it can hold any returned shape.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GroupUpdateDevice_Pro : NetDataBase
    {
        public object groupId;
        public static new string _ID = "insertGroupDeviceInfo";
        public static new string _URL = _proURLs + "/groupUser/insertGroupDeviceInfo";
    }
}
