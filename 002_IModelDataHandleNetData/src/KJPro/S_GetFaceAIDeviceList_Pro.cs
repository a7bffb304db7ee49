/*
 * Face AI device list. It matches S_GetCarAIDeviceList_Pro except for _ID, and uses the same path.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceAIDeviceList_Pro : NetDataBase
	{
		public NetDataDeviceList[] deviceList;
		public static new string _ID = "getFaceAIDeviceList";
		public static new string _URL = _proURLs + "/devicePro/getDeviceList";
	}
}
