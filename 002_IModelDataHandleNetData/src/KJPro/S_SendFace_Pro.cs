/*
 * Face upload endpoint under the ai path, with no response fields.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_SendFace_Pro : NetDataBase
	{
		public static new string _ID = "sendFace";
		public static new string _URL = _proURLs + "/ai/sendFace";
	}
}
