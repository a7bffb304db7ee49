/*
 * Describes the getDeviceMediaImg request, whose data is an array of deviceImg entries pairing a
 * deviceCode with an image URL and a message.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetDevicemediaImg : NetDataBase
    {
        public static string _ID = typeof(S_GetDevicemediaImg).ToString();
        public static string _URL = NetDataBase._proURLs + "/devicePro/media/getDeviceMediaImg";

        public deviceImg[] data;
    }

    public class deviceImg
    {
        public string deviceCode;
        public string imgUrl;
        public string msg;
    }
}
