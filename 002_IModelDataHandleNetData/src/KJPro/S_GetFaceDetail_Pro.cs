/*
 * Face record detail: id, userName, remark and imageUrl as strings, and status as an integer.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceDetail_Pro : NetDataBase
	{
		public string id;
		public string userName;
		public string remark;
		public string imageUrl;
		public int status;

		public static new string _ID = "getFaceDetail";
		public static new string _URL = _proURLs + "/ai/getFaceDetail";
	}
}
