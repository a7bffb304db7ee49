/*
 * Response model for looking up a cloud file by ID; the returned file info carries a URL and an
 * XXTea-encrypted video cipher.
 */
using IModelDataHandle.ResponseModel;
using System;
using DrareTra.Helpers;
using DrareTra.Net;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetFileUrlById : NetDataBase
    {
        public static string _ID = "getFileUrlById";
        public static string _URL = _proURLs + "/devicePro/cloud/getFileUrlById";
        public string url;
        public CloudFileInfo data;

    }

    public class CloudFileInfo
    {
        public string url;
        public string videoCipher;
        public string[] videoCipherDecode()
        {
            // Decrypts with the app secret and splits on colons, so a decrypted "a:b" yields ["a",
            // "b"].
            return  XXTeaHelper.Decrypt(videoCipher, NetConfig.appsecret).Split(new Char[] { ':' });
        }
    }
}
