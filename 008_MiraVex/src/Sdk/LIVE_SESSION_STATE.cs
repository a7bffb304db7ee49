namespace MiraVex.Sdk
{
    /// <summary>
    /// 直播流请求通道状态
    /// </summary>
    public enum LIVE_SESSION_STATE
    {
        /// <summary>
        /// 点对点连接建立
        /// </summary>
        LIVE_STATE_CONNECT_SUCCESS = 0,
        /// <summary>
        /// 无法选择信息服务器
        /// </summary>
        LIVE_STATE_CONNECT_FAILED = 1,
        /// <summary>
        /// 当前直播未在使用
        /// </summary>
        LIVE_STATE_SESSION_NOT_AVAILABLE = 2,
        /// <summary>
        /// 当前直播被关闭
        /// </summary>
        LIVE_STATE_SESSION_CLOSED = 3,
        /// <summary>
        /// 重连中
        /// </summary>
        LIVE_STATE_RECONNECTTING = 4,
        /// <summary>
        /// 重连成功
        /// </summary>
        LIVE_STATE_RECONNECTTED = 5,
    }
}
