namespace MiraVex.Sdk
{
    /// <summary>
    /// 解码方式
    /// </summary>
    public enum KJUNI_DECODE
    {
        /// <summary>
        /// 软解
        /// </summary>
        KJUNI_SW,
        /// <summary>
        /// 硬解
        /// </summary>
        KJUNI_HW,
    }
}
