/*
 * Response model for the outter VCP camera URL call; data is the URL string.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetVcpCameraUrl : NetDataBase
    {
        public static string _ID = "getVcpCameraUrl";
        public static string _URL = _proURLs + "/outter/getVcpCameraUrl";
        public string data;
    }
}
