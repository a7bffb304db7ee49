/*
 * Car picture list: total and num arrive as strings, with a sortArr string list and a PicInfo
 * body.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetPictureList_Pro : NetDataBase
	{
		public string total;
		public string num;
		public List<string> sortArr;
		public List<PicInfo> body;

		public static new string _ID = "getPictureList";
		public static new string _URL = _proURLs + "/car/getPictureList";
	}
}
