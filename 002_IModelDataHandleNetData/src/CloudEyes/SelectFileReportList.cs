/*
 * Describes the fileReport selectFileReportList request, whose data is one page: pageNo and
 * pageSize as ints, total as a long, and a list of FileReportInfo. Each report pairs a numeric
 * status with its statusName text and keeps its creation time as a string.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SelectFileReportList : NetDataBase
    {
        public static string _ID = "selectFileReportList";
        public static string _URL = NetDataBase._proURLs + "/fileReport/selectFileReportList";

        public PageInfo2 data;
    }

    public class PageInfo2
    {
        public int pageNo;
        public int pageSize;
        public long total;
        public List<FileReportInfo> list;
    }

    public class FileReportInfo
    {
        public long id;
        public string fileName;
        public string statusName;
        public int status;
        public string createDateTime;
    }
}
