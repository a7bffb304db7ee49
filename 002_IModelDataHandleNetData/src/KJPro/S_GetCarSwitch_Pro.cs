/*
 * Reads the car feature switch. status is an integer that defaults to 0.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarSwitch_Pro : NetDataBase
	{
		public int status;
		public static new string _ID = "getCarSwitch";
		public static new string _URL = _proURLs + "/car/getCarSwitch";
	}
}
