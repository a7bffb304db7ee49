/*
 * Face AI alarm detail: identifiers, three image URLs, similarity, device fields and person
 * fields, all held as strings.
 */
namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAlarmMsgDetail_Pro : NetDataBase
    {
        public string msgId;
        public string catchPatImageUrl;
        public string imageUrl;
        public string bgImageUrl;
        /// <summary>
        /// A string, so any numeric comparison needs parsing first.
        /// </summary>
        public string similarity;
        public string deviceName;
        public string deviceCode;
        public string time;
        public string userName;
        public string remark;
        public static new string _ID = "getAlarmMsgDetail";
        public static new string _URL = _BaseURLs + "/gw/pushpro/ai/getAlarmMsgDetail";

    }
}
