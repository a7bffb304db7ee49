/*
 * Response model for one time-photo video, with its URL, duration and date time all as strings.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryTimePhotoVideo : NetDataBase
    {
        public static string _ID = "queryTimePhotoVideo";
        public static string _URL = _aiproURLs + "/timePhoto/queryTimePhotoVideo";
        public NetDataTimePhotoVideo data;

    }
    public class NetDataTimePhotoVideo
    {
        public string videoUrl;
        public string videoDuration;
        public string dateTime;
    }
}
