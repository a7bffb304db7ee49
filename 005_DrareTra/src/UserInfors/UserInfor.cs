namespace DrareTra.UserInfors
{
    /// <summary>
    /// The device that a tile plays, with what telemetry reports of it.
    /// </summary>
    public class UserInfor
    {
        /// <summary>The play session's id; blanked once a terminal report is sent.</summary>
        public string userName;
        /// <summary>The device code.</summary>
        public string uid;
        public string ddns;
        /// <summary>A number as text.</summary>
        public string deviceSource;
        public string fwVersion = "";
        public int resolution;
        public string treeType;
        public bool onlineStatus;
        public int actionType;
    }
}
