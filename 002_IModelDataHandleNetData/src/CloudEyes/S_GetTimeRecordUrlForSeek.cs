/*
 * Same URL and data shape as S_GetTimeRecordUrl, but keyed by its full type name so seek replies
 * stay separate.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetTimeRecordUrlForSeek : NetDataBase
    {
        public static string _ID = typeof(S_GetTimeRecordUrlForSeek).ToString();
        public static string _URL = _proURLs + "/devicePro/media/getDeviceRecordUrl";
        public NetDataLocalRecordUrl data;


    }
}
