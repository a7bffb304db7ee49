/*
 * Request for region getRegionWithStatisticListNew; data is a list of RegionDeviceCountDto, the
 * element type also used by the aipro region count request.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetRegionWithStatisticListNew : NetDataBase
    {
        public static string _ID = "getRegionWithStatisticListNew";
        public static string _URL = NetDataBase._proURLs + "/region/getRegionWithStatisticListNew";

        //设备批量统计
        public List<RegionDeviceCountDto> data;
    }
}
