/*
 * Lists all tag types: data is a list of TagInfo, each with a type name, its code and an integer
 * level.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAllTagTypeList : NetDataBase
    {
        public List<TagInfo> data;
        public static new string _ID = "getAllTagTypeList";
        public static new string _URL = _proURLs + "/newTag/getAllTagTypeList";
    }

    public class TagInfo
    {
        public string tagType;
        public string tagTypeCode;
        public int tagLevel;
    }
}
