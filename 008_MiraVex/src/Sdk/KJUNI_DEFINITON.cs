namespace MiraVex.Sdk
{
    /// <summary>
    /// 清晰度
    /// </summary>
    public enum KJUNI_DEFINITON
    {
        /// <summary>
        /// 流畅
        /// </summary>
        KJUNI_SD,
        /// <summary>
        /// 高清
        /// </summary>
        KJUNI_HD,

    }
}
