/*
 * Response model for the getTgc call under userPro; data is a single string.
 */
namespace IModelDataHandle.NetData.CloudEyes.WorkBench
{
    public class S_GetTgc : NetDataBase
    {
        public static string _ID = "getTgc";
        public static string _URL = _proURLs + "/userPro/sr/dlife/getTgc";
        public string data;


    }
}
