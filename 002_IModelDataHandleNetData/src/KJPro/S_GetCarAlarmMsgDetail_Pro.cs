/*
 * Car alarm detail on the push gateway: message ID, car image and plate, background image, device,
 * time, type, user and remark, all strings.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarAlarmMsgDetail_Pro : NetDataBase
	{
		public string msgId;
		public string carImageUrl;
		public string carNum;
		public string bgImageUrl;
		public string deviceName;
		public string deviceCode;
		public string time;
		public string type;
		public string userName;
		public string remark;

		public static new string _ID = "getCarAlarmMsgDetail";
		public static new string _URL = _BaseURLs + "/gw/pushpro/car/getCarAlarmMsgDetail";
	}
}
