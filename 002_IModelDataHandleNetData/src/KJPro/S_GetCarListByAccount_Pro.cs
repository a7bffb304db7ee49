/*
 * Paged car list for an account: CarInfo items plus page number, size, total pages and total
 * count.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
	public class S_GetCarListByAccount_Pro : NetDataBase
	{
		public List<CarInfo> data;
		public int pageNo;
		public int pageSize;
		public int totalPage;
		public int totalCount;

		public static new string _ID = "getCarListByAccount";
		public static new string _URL = _proURLs + "/car/getCarListByAccount";
	}
}
