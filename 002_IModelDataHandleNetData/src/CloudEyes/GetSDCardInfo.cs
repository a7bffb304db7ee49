/*
 * Declares two requests for the same getSdCardInfo path that differ only in _ID and share
 * SDCardInfoResp. Sizes are strings, while storageAbility and cardStatus are ints that read 0 when
 * absent.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class SDCardInfoResp
    {
        public int storageAbility;
        public string totalSize;
        public string freeSize;
        public int cardStatus;
    }
    public class S_GetSDCardInfo : NetDataBase
    {
        public static string _ID = typeof(S_GetSDCardInfo).ToString();
        public static string _URL = NetDataBase._proURLs + "/equipment/sdk/getSdCardInfo";

        public SDCardInfoResp data;
    }

    public class S_GetSDCardInfoForQuery : NetDataBase
    {
        public static string _ID = typeof(S_GetSDCardInfoForQuery).ToString();
        public static string _URL = NetDataBase._proURLs + "/equipment/sdk/getSdCardInfo";

        public SDCardInfoResp data;
    }
}
