/*
 * Car detail lookup. ID, userName, remark, carNum and type all come back as strings.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarDetail_Pro : NetDataBase
	{
		public string ID;
		public string userName;
		public string remark;
		public string carNum;
		public string type;
		public static new string _ID = "getCarDetail";
		public static new string _URL = _proURLs + "/car/getCarDetail";
	}
}
