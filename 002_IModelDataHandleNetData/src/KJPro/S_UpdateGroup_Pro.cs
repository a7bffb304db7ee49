/*
 * Group info update. groupId comes back as an int, unlike in S_GroupUpdateDevice_Pro.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_UpdateGroup_Pro : NetDataBase
	{
		public int groupId;
		public static new string _ID = "updateGroupInfo";
		public static new string _URL = _proURLs + "/groupUser/updateGroupInfo";
	}
}
