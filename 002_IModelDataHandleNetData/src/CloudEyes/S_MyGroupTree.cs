/*
 * Response model for the group list, where each group entry has an integer ID, a name and its
 * device count.
 */
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_MyGroupTree : NetDataBase
    {
        public static string _ID = "groupList";
        public static string _URL = _proURLs + "/group/groupList";
        public List<NetDataMyGroupListModel> data;
    }

    public class NetDataMyGroupListModel
    {
        public Int32 groupId;
        public string groupName;
        public Int32 deviceCount;

    }
}
