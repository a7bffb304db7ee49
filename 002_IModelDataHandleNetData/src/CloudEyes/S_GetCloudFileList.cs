/*
 * Response model for the cloud file list: data wraps a nullable file count and an array of cloud
 * video entries.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetCloudFileList : NetDataBase
    {
        public static string _ID = "getCloudFileList";
        public static string _URL = _proURLs + "/devicePro/cloud/getFileList";
        public NetDataGetCloudFileList data;
    }

    public class NetDataGetCloudFileList
    {
        
        public int? count;
        public NetDataVideoCloud[] fileList;
    }
}
