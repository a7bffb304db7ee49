/*
 * Response model for the user register call, returning a result string, phone and a nullable role.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetUserRegister : NetDataBase
    {
        public static string _ID = "getUserRegister";
        public static string _URL = _proURLs + "/user/getUserRegister";
        public string result;
        public string phone;
        public int? role;
    }
}
