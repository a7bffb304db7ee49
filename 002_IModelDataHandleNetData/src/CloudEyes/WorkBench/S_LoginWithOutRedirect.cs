/*
 * Response model for logging in without a redirect; data comes back as one string.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes.WorkBench
{
    public class S_LoginWithOutRedirect : NetDataBase
    {
        public static string _ID = "loginWithOutRedirect";
        public static string _URL = _proURLs + "/userPro/sr/dlife/loginWithOutRedirect";
        public String data;


    }
}
