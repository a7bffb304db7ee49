namespace DrareTra.Net
{
    /// <summary>
    /// 请求方式 Post/Get 类型
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// Get请求
        /// </summary>
        Get = 0,

        /// <summary>
        /// Post请求
        /// </summary>
        Post = 1
    }
}
