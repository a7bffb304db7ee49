/*
 * Response model for the device record list call, returning an array of local record entries.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ListRecord : NetDataBase
    {
        public static string _ID = "listRecord";
        public static string _URL = _proURLs + "/devicePro/media/getDeviceRecordList";
        public NetDataLocalRecord[] data;


    }
}
