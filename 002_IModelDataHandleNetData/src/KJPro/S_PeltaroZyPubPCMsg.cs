namespace IModelDataHandle.NetData.KJPro
{
    /// <summary>
    /// Message report sent to a fixed collection address.
    /// </summary>
    public class S_PeltaroZyPubPCMsg : NetDataBase
    {
        public static new string _ID = "peltaroZyProPCMsg";
        public static new string _URL = "https://collect.example/collect/custom/v1.0/peltaroZyProPCMsg";
    }
}
