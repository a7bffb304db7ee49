/*
 * Reuses the S_GetImgByIds reply shape from AlertInfo, with its own request ID and IoT
 * snapshot-image URL.
 */
using IModelDataHandle.NetData.CloudEyes.AlertInfo;

namespace IModelDataHandle.NetData.CloudEyes.IOT
{
    public class S_GetIotSnapImg : S_GetImgByIds
    {
        public static  string _ID = "getIotSnapImg";
        public static  string _URL = _proURLs + "/alert/alertinfo/getIotSnapImg";
    }
}
