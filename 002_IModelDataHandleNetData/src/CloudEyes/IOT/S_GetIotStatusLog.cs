/*
 * Response model for a paged IoT status log query: data holds the log entries, with page size,
 * page number and a long total alongside.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes.IOT
{
    public class S_GetIotStatusLog : NetDataBase
    {
        public static string _ID = "getIotStatusLog";
        public static string _URL = _proURLs + "/alert/alertinfo/getIotStatusLog";
        public List<IotStatusLogDto> data;
        public int pageSize;
        public int pageNo;
        public long total;
    }
}
