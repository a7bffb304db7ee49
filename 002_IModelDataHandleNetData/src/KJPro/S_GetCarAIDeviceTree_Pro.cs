/*
 * Car AI region tree. It differs from S_DeviceTree_Pro only in _ID and uses the same groupPro
 * path.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarAIDeviceTree_Pro : NetDataBase
	{
		public NetDataDeviceTree[] reginWithGroupList;

		public static new string _ID = "getCarAIReginWithGroupList";
		public static new string _URL = _proURLs + "/groupPro/getReginWithGroupList";
	}
}
