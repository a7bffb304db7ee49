/*
 * Paged AI car device list. Page number, size, totals and a next-page flag sit beside
 * deviceCodeList of Devices.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAICardeviceByPage_Pro : NetDataBase
    {
        public int pageNo;
        public int pageSize;
        public int totalPage;
        public int totalCount;
        public bool hasNextPage;
        public List<Devices> deviceCodeList;

        public static new string _ID = "getAICardeviceByPage";
        /// <summary>
        /// _ID names AI car devices, but the path is /car/getCarDeviceList.
        /// </summary>
        public static new string _URL = _proURLs + "/car/getCarDeviceList";
    }

}
