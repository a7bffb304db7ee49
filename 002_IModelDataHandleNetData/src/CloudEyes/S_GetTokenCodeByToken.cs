/*
 * Request whose _URL targets outter getAppSkipUrl under _proURLs; data is one String.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetTokenCodeByToken : NetDataBase
    {
        public static string _ID = "S_GetTokenCodeByToken";
        public static string _URL = NetDataBase._proURLs + "/outter/getAppSkipUrl";

        public String data;
    }
}
