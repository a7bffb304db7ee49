/*
 * Request ID and URL for setting zoom under _proAppURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ZoomControl : NetDataBase
    {
        public static string _ID = "zoomControl";
        public static string _URL = _proAppURLs + "/profession/setZoom";
    }
}
