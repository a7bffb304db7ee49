/*
 * Request for aipro getAiProRegionsDeviceCount; data is a list of RegionDeviceCountDto, the same
 * element type the region statistic request uses.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAiProRegionDeviceCount : NetDataBase
    {
        public static string _ID = "getAiProRegionsDeviceCount";
        public static string _URL = NetDataBase._aiproURLs + "/proRegion/getAiProRegionsDeviceCount";

        public List<RegionDeviceCountDto> data;
    }
}
