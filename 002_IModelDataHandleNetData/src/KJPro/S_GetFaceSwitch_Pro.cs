/*
 * Reads the face feature switch as an integer status.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceSwitch_Pro : NetDataBase
	{
		public int status;

		public static new string _ID = "getFaceSwitch";
		public static new string _URL = _proURLs + "/ai/getFaceSwitch";
	}
}
