/*
 * Describes the newTag getTagInfoByTagTypeCode request, whose data is a list of TagInfo2 entries,
 * each holding tagCode, tagNameCn and tagValueCode strings.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetTagInfoByTagTypeCode : NetDataBase
    {
        public static string _ID = "getTagInfoByTagTypeCode";
        public static string _URL = NetDataBase._proURLs + "/newTag/getTagInfoByTagTypeCode";

        public List<TagInfo2> data;
    }
    public class TagInfo2
    {
        public string tagCode;
        public string tagNameCn;
        public string tagValueCode;
    }
}
