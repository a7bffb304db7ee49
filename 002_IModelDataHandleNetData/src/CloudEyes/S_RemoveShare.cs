/*
 * Request ID and URL for removing a share under _proAppURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_RemoveShare : NetDataBase
    {
        public static string _ID = "removeShare";
        public static string _URL = _proAppURLs + "/share/remove";
    }
}
