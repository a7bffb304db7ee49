/*
 * Two response models for paged alert lists, one for AI alerts and one for the V3 list, both
 * returning AlertInfoDto arrays with page number, size and total.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_CloudPlayGetAiAlertInfoList : NetDataBase
    {
        /// <summary>
        /// The ID is the full type name, which keeps it apart from the V3 model even though the two
        /// share one shape.
        /// </summary>
        public static string _ID = typeof(S_CloudPlayGetAiAlertInfoList).ToString();
        public static string _URL = _proURLs + "/alert/alertinfo/getAiAlertInfoList";
        public AlertInfoDto[] data;
        public int pageNo;
        public int pageSize;
        public int total;
    }

    public class S_CloudPlayGetAlertInfoListV3 : NetDataBase
    {
        public static string _ID = typeof(S_CloudPlayGetAlertInfoListV3).ToString();
        public static string _URL = _proURLs + "/alert/alertinfo/getAlertInfoListV3";
        public AlertInfoDto[] data;
        public int pageNo;
        public int pageSize;
        public int total;
    }
}
