namespace MiraVex.Sdk
{
    /// <summary>
    /// 设备在线状态
    /// </summary>
    public enum DEVICE_SESSION_STATE
    {
        /// <summary>
        /// device online
        /// </summary>
        SESSION_ONLINE = 0,
        /// <summary>
        /// device offline
        /// </summary>
        SESSION_OFFLINE = 1,

    }
}
