/*
 * Car status change endpoint. It declares no response fields.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_ModifyCarStatus_Pro : NetDataBase
	{
		public static new string _ID = "modifyCarStatus";
		public static new string _URL = _proURLs + "/car/modifyCarStatus";
	}
}
