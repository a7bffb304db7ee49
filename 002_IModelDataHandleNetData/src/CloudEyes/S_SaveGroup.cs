/*
 * Response model for saving a group; data returns the group's id as a string.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_SaveGroup : NetDataBase
    {
        public static string _ID = "saveGroup";
        public static string _URL = _proURLs + "/group/saveGroup";
        public NetDataSaveGroupModel data;
    }
    public class NetDataSaveGroupModel
    {
        public string id;

    }
}
