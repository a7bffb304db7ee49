namespace MiraVex.Sdk
{
    /// <summary>
    /// 日志打印配置
    /// </summary>
    public struct KJUNI_CONFIG
    {
        /// <summary>
        /// 设置默认日志不开启
        /// </summary>
        public int defaultNum;
        /// <summary>
        /// 设置最大日志数量
        /// </summary>
        public int maxNum;
        /// <summary>
        /// 设置每次写入日志数
        /// </summary>
        public int perNum;
        /// <summary>
        /// 设置日志路径
        /// </summary>
        public string logPath;
    }
}
