/*
 * Paged car alarm list. data holds Alarm items next to page number, size, page count and total
 * count.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarAlarmMsg_Pro : NetDataBase
	{
		public List<Alarm> data;
		public int pageNo;
		public int pageSize;
		public int totalPage;
		public int totalCount;
		public static new string _ID = "getCarAlarmMsg";
		public static new string _URL = _BaseURLs + "/gw/pushpro/car/getCarAlarmMsg";

	}
}
