/*
 * Describes the alertPro request that returns a VoiceInterview: an id plus a list of custom
 * VoiceItem entries. VoiceItem strings start empty, but cusVoiceList has no initializer and stays
 * null until assigned, so check it before iterating.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class VoiceItem
    {
        public string id = "";
        public string templateId = "";
        public string voiceName = "";
        public string content = "";
        public string contentUrl = "";
        public string createTime = "";
    }

    public class VoiceInterview
    {
        public string id = "";
        public List<VoiceItem> cusVoiceList;
    }

    public class S_GetCusVoiceAndCurVoice : NetDataBase
    {
        public static string _ID = typeof(S_GetCusVoiceAndCurVoice).ToString();
        public static string _URL = NetDataBase._proURLs + "/alertPro/setting/getCusVoiceAndCurVoice";

        public VoiceInterview data;
    }
}
