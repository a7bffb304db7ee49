/*
 * Response model for the group device count query under _aiproURLs; data is a
 * QueryGroupDeviceCount.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryGroupDeviceCount : NetDataBase
    {
        public static string _ID = "queryGroupDeviceCount";
        public static string _URL = _aiproURLs + "/group/queryGroupDeviceCount";
        public QueryGroupDeviceCount data;

    }
}
