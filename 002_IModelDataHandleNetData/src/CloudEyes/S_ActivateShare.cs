/*
 * Activation request built on _proAppURLs rather than _proURLs, returning an int chance.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ActivateShare : NetDataBase
    {
        public int chance;

        public static string _ID = "activateShare";
        public static string _URL = NetDataBase._proAppURLs + "/share/activate"; // 必须用TM_API_APP域名
    }
}
