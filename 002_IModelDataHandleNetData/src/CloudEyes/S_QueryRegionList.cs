/*
 * Response model for the region search under the es path; each hit has a code, name, ID and an
 * untyped sortArr value.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryRegionList : NetDataBase
    {
        public static string _ID = "queryRegionList";
        public static string _URL = _proURLs + "/es/queryRegionList";
        public List<NetDataQueryRegionList> data;
    }
    public class NetDataQueryRegionList
    {
        public string regionCode;
        public string name;
        public string id;
        public object sortArr;
    }
}
