/*
 * Response model for the regional-invasion getRegion call: data nests the fence regions, each with
 * an ID and a point list, plus inter and RTSP URLs.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetRegion : NetDataBase
    {
        public static string _ID = "getRegion";
        public static string _URL = _aiproURLs + "/RegionalInvasion/getRegion";
        public NetDataGetRegion data;

    }

    public class NetDataGetRegion
    {
        public NetDataFencePoints fencePoints;
        public string interUrl;
        public string rtspUrl;
    }
    public class NetDataFencePoints
    {
        public int RegionNum;
        public List<NetDataRegions> Regions;
    }
    public class NetDataRegions
    {
        public string RegionId;
        public List<NetDataRegionPoints> RegionPoints;
    }
    public class NetDataRegionPoints
    {
        /// <summary>
        /// Coordinates arrive as strings and need parsing before use.
        /// </summary>
        public string x;
        public string y;
    }
}
