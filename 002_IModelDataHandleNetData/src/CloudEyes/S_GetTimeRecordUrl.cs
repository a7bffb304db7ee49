/*
 * Response model for the device record URL call; S_GetTimeRecordUrlForSeek uses the same URL under
 * another ID.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetTimeRecordUrl : NetDataBase
    {
        public static string _ID = "getTimeRecordUrl";
        public static string _URL = _proURLs + "/devicePro/media/getDeviceRecordUrl";
        public NetDataLocalRecordUrl data;


    }
}
