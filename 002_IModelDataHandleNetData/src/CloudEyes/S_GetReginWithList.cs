/*
 * Response model for the region list: reginWithGroupList holds region nodes with codes, name,
 * type, tree level, tag and root names, and flags for children and devices.
 */
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetReginWithList : NetDataBase
    {
        public static string _ID = "getReginWithList";
        public static string _URL = _proURLs + "/region/getReginWithList";
        public List<NetDataReginWithList> reginWithGroupList;


    }
    public class NetDataReginWithList
    {

        public Int32 regionType;
        public string id;
        public string name;
        public Int32 havDevice;
        public string regionCode;
        public string realRegionCode;
        /// <summary>
        /// level and treeType are nullable, so they stay null unless the reply sets them.
        /// </summary>
        public Int32? level;
        public Int32? treeType;
        public bool hasChildren;
        public string tagName;
        public string rootName;
    }
}
