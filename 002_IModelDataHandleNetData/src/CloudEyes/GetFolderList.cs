/*
 * Describes the cloud getFolderList request and its FolderItem records. The list sits in
 * folderList rather than in a data field, and size is an int, so it holds values up to
 * int.MaxValue.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel;
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetFolderList : NetDataBase
    {
        public static string _ID = typeof(S_GetFolderList).ToString();
        public static string _URL = NetDataBase._proURLs + "/cloud/getFolderList";
        public List<FolderItem> folderList;
    }

    public class FolderItem
    {
        public string id;//": "1",
        public string name;//": "文件夹",
        public string lastOpTime;//": "2019-06-21 22:30:34",
        public string createDate;//": "2019-06-21 22:30:34",
        public int size;
    }
}
