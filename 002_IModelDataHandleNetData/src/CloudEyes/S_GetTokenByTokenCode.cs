/*
 * Request on _BaseURLs under the gw proToken path; data is a single String that stays null until
 * assigned.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetTokenByTokenCode : NetDataBase
    {
        public static string _ID = "getTokenByTokenCode";
        public static string _URL = NetDataBase._BaseURLs + "/gw/proToken/user/getTokenByTokenCode";

        public String data;
    }
}
