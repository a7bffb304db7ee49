/*
 * Envelope with method, params, body and signature fields; each new instance takes a fresh nonce
 * and the current timestamp from ConnectSDKHelper at construction.
 */
using DrareTra;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class NetDataSDKModel : NetDataBase
    {
        public string method = "";
        public string nonce = ConnectSDKHelper.GuidTo16String();
        public long timestamp = ConnectSDKHelper.GetTimeStamp();
        public string params_1 = "";
        public string body;
        public string signature = "";

    }
}
