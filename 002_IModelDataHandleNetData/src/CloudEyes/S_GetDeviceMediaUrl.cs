/*
 * Two response models for the device media URL call, differing only in ID; each decrypts its
 * returned URL in Init with XXTea and the app secret from NetConfig.
 */
using IModelDataHandle.ResponseModel;
using DrareTra.Helpers;
using DrareTra.Net;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetDeviceMediaUrl : NetDataBase
    {
        public static string _ID = "getDeviceMediaUrl";
        public static string _URL = _proURLs + "/devicePro/media/getDeviceMediaUrl";
        public GetDeviceMediaUrlData data;

        public override void Init()
        {
            // Decryption is skipped when data is missing or the URL is blank, so the URL stays as
            // received.
            if (data!=null&&!string.IsNullOrWhiteSpace(data.url))
            {
                data.url = XXTeaHelper.Decrypt(data.url, NetConfig.appsecret);
            }
        }
    }

    public class S_GetDeviceMediaUrlForMessagePopup : NetDataBase
    {
        public static string _ID = typeof(S_GetDeviceMediaUrlForMessagePopup).ToString();
        public static string _URL = _proURLs + "/devicePro/media/getDeviceMediaUrl";
        public GetDeviceMediaUrlData data;

        /// <summary>
        /// Same decryption as S_GetDeviceMediaUrl.Init; keep the two in step when changing either.
        /// </summary>
        public override void Init()
        {
            if (data != null && !string.IsNullOrWhiteSpace(data.url))
            {
                data.url = XXTeaHelper.Decrypt(data.url, NetConfig.appsecret);
            }
        }
    }
    public class GetDeviceMediaUrlData
    {
        public string url;
    }
}
