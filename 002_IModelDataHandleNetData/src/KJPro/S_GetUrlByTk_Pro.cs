/*
 * Fetches a URL by token. The url field arrives encrypted, and Init decrypts it with XXTEA.
 */
using DrareTra.Helpers;
using DrareTra.Net;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetUrlByTk_Pro : NetDataBase
    {
        public string url;

        public override void Init()
        {
            // Overwrites url in place using NetConfig.appsecret, so a second call would decrypt
            // text that is already plain.
            this.url = XXTeaHelper.Decrypt(this.url, NetConfig.appsecret);
        }

        public static new string _ID = "getUrlByTk";
        public static new string _URL = _proURLs + "/groupUser/getUrlByTk";
    }
}
