/*
 * Face control list on the ai path. data holds GetFaceControlListModel entries and has no paging
 * fields.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceControlList_Pro : NetDataBase
	{
		public List<GetFaceControlListModel> data;

		public static new string _ID = "getFaceControlList";
		public static new string _URL = _proURLs + "/ai/getFaceControlList";
	}
}
