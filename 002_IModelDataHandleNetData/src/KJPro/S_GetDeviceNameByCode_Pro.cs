/*
 * Looks up a device name by its code under the car path.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetDeviceNameByCode_Pro : NetDataBase
	{
		public string deviceName;
		public static new string _ID = "getDeviceNameByCode";
		public static new string _URL = _proURLs + "/car/getDeviceNameByCode";
	}
}
