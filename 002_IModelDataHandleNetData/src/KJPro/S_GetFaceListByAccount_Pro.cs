/*
 * Face list for an account. data holds GetFaceListByAccountModel entries and is unpaged, unlike
 * the car list.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetFaceListByAccount_Pro : NetDataBase
	{
		public List<GetFaceListByAccountModel> data;
		public static new string _ID = "getFaceListByAccount";
		public static new string _URL = _proURLs + "/ai/getFaceListByAccount";
	}
}
