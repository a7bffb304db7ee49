/*
 * Response model for single login, where data returns an appUrl string.
 */
namespace IModelDataHandle.NetData.CloudEyes.WorkBench
{
    public class S_SingleLogin : NetDataBase
    {
        public static string _ID = "singleLogin";
        public static string _URL = _proURLs + "/userPro/sso/singleLogin";
        public SingleLoginData data;


    }

    public class SingleLoginData
    {
        public string appUrl;
    }
}
