/*
 * Request ID and URL for the face send call under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SendFace : NetDataBase
    {
        public static string _ID = "sendFace";
        public static string _URL = _aiproURLs + "/face/sendFace";
    }
}
