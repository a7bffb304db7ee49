/*
 * Single device lookup. The deviceInfo field holds one NetDataSingleDevice.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetSingleDeviceInfo_Pro : NetDataBase
	{
		public NetDataSingleDevice deviceInfo;
		public static new string _ID = "getSingleDeviceInfo";
		public static new string _URL = _proURLs + "/devicePro/getSingleDeviceInfo";
	}
}
