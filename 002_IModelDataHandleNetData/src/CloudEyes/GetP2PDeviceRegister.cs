/*
 * Describes the getP2PDeviceRegister request; its data holds METHOD, SEQID and CODE strings plus a
 * BODY with client, signalling, timeout and expiry settings. BODY fields start empty rather than
 * null, while the outer strings and BODY itself stay null until assigned.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class GetP2PDeviceRegisterData
    {
        public string METHOD;
        public string SEQID;
        public string CODE;
        public GetP2PDeviceRegisterBody BODY;
    }
    public class GetP2PDeviceRegisterBody
    {
        public string ClientID = "";
        public string ClientToken = "";
        public string SignalingAddr = "";
        public string SignalingEncType = "";
        public string SignalingEncKey = "";
        public string SignalingEncLoad = "";
        public string SignalingTimeOut = "";
        public string ExpiryTime = "";
    }
    public class S_GetP2PDeviceRegister : NetDataBase
    {
        //获取ClientId信息
        public static string _ID = typeof(S_GetP2PDeviceRegister).ToString();
        public static string _URL = NetDataBase._proURLs + "/device/getP2PDeviceRegister";

        public GetP2PDeviceRegisterData data;
    }
}
