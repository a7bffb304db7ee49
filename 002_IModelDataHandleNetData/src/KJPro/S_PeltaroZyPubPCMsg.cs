namespace IModelDataHandle.NetData.KJPro
{
    /// <summary>
    /// Message report sent to the collection address of the settings file.
    /// </summary>
    public class S_PeltaroZyPubPCMsg : NetDataBase
    {
        public static new string _ID = "peltaroZyProPCMsg";
        public static new string _URL = DrareTra.Net.NetConfig.collectUrl;
    }
}
