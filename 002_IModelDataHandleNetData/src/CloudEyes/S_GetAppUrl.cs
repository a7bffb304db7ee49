/*
 * Request for outter getAppUrl; data is one String that stays null until assigned.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAppUrl : NetDataBase
    {
        public static string _ID = "getAppUrl";
        public static string _URL = NetDataBase._proURLs + "/outter/getAppUrl";

        public String data; // 链接
    }
}
