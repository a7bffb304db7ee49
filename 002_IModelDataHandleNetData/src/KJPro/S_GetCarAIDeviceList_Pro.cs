/*
 * Car AI device list. It shares the /devicePro/getDeviceList path with S_DeviceList_Pro but has
 * its own _ID.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarAIDeviceList_Pro : NetDataBase
	{
		public NetDataDeviceList[] deviceList;
		public static new string _ID = "getCarAIDeviceList";
		public static new string _URL = _proURLs + "/devicePro/getDeviceList";
	}
}
