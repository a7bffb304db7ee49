/*
 * Single sign-on call to a fixed absolute URL rather than a base prefix.
 */
namespace IModelDataHandle.NetData.KJPro
{
	public class S_OpenSso_Pro : NetDataBase
	{
		public static new string _ID = "openSso";
		public static new string _URL = "http://203.0.113.10:18082/index.php?_url=admin/account/openSso";
	}
}
