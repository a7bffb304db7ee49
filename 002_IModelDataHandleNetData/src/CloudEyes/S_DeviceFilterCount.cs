/*
 * Device-filter count result. Unlike most CloudEyes types here, _URL builds on _BaseURLs, not
 * _proURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceFilterCount : NetDataBase
    {
        public CountInfo data;
        public static new string _ID = "deviceFilterCount";
        public static new string _URL = _BaseURLs + "/gw/vcpDeviceFilter/deviceFilter/deviceFilterCount";
    }

    public class CountInfo
    {
        public bool finish;//是否已经完成
        /// <summary>
        /// A long, so counts beyond the int range fit.
        /// </summary>
        public long count;//结果数量（只包含在线设备的结果数量）
    }
}
