/*
 * Response model for the updateJar judgeOnline call under _proAppURLs, describing a build by
 * version, versionCode, MD5, URL, channel, remarks, update time and a forceFlage string.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_JudgeOnline : NetDataBase
    {
        public static string _ID = "judgeOnline";
        public static string _URL = _proAppURLs + "/api/updateJar/judgeOnline";
        public string id;
        public string version;
        public int? versionCode;
        public string md5;
        public string url;
        public string remarks;
        public string channel;
        public string updateTime;
        public string forceFlage;
        public string Type;
    }
}
