/*
 * Request ID and URL for modifying car status under _aiproURLs.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ModifyCarStatus : NetDataBase
    {
        public static string _ID = "modifyCarStatus";
        public static string _URL = _aiproURLs + "/car/modifyCarStatus";
    }
}
