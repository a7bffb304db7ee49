/*
 * Request ID and URL for PTZ execution; nameof makes the ID the class name.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_ExecutePTZ : NetDataBase
    {
        public static string _ID = nameof(S_ExecutePTZ);
        public static string _URL = _proURLs + "/devicePro/control/executePTZ";
    }
}
