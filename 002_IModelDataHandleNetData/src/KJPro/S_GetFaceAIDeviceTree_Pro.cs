/*
 * Face AI region tree. It is identical to S_GetCarAIDeviceTree_Pro apart from _ID.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceAIDeviceTree_Pro : NetDataBase
	{
		public NetDataDeviceTree[] reginWithGroupList;

		public static new string _ID = "getFaceAIReginWithGroupList";
		public static new string _URL = _proURLs + "/groupPro/getReginWithGroupList";
	}
}
