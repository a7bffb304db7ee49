/*
 * Response model for the time-photo list: data gives one video URL and duration plus records, each
 * with an ID, file name and date strings; every value arrives as a string.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QueryTimePhotoList : NetDataBase
    {
        public static string _ID = "queryTimePhotoList";
        public static string _URL = _aiproURLs + "/timePhoto/queryTimePhotoList";
        public NetDataQueryTimePhotoList data;
    }
    public class NetDataQueryTimePhotoList
    {
        public string videoUrl;
        public string videoDuration;
        public List<NetDataTimePhotoList> videoList;
    }

    public class NetDataTimePhotoList
    {
        public string recordId;
        public string dateTime;
        public string fileName;
        public string dateTimeSecond;
    }
}
