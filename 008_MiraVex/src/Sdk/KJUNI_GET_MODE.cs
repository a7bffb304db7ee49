namespace MiraVex.Sdk
{
    /// <summary>
    /// 获取流类型
    /// </summary>
    public enum KJUNI_GET_MODE
    {
        /// <summary>
        /// The first four members take the implicit values 0–3. WEBSOCKET is pinned at 8, so a
        /// member added after it would get 9.
        /// </summary>
        KJUNI_NO_MODE,
        /// <summary>
        /// 点对点请求方式
        /// </summary>
        KJUNI_P2P,
        /// <summary>
        /// Http服务器请求方式
        /// </summary>
        KJUNI_SERVER,
        /// <summary>
        /// 自动方式,点对点和Http服务器需要交替轮询，也可以使用增强重传
        /// </summary>
        KJUNI_AUTO,
        /// <summary>
        /// websocket请求方式
        /// </summary>
        KJUNI_WEBSOCKET = 8,
        /// <summary>
        /// 只取录像文件（SD卡回放）
        /// </summary>
        KJUNI_FILE_ONLY
    }
}
