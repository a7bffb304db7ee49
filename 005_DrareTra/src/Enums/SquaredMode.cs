namespace DrareTra.Enums
{
    /// <summary>
    /// 分屏模式定义
    /// </summary>
    public enum SquaredMode
    {
        /// <summary>
        /// 单屏
        /// </summary>
        Squared1,
        /// <summary>
        /// 四分屏
        /// </summary>
        Squared4,

        /// <summary>
        /// 五屏
        /// </summary>
        Squared5,
        /// <summary>
        /// 六分屏
        /// </summary>
        Squared6,

        /// <summary>
        /// 八分屏
        /// </summary>
        Squared8,

        /// <summary>
        /// 九分屏
        /// </summary>
        Squared9,

        /// <summary>
        /// 十六分屏
        /// </summary>
        Squared16,

        /// <summary>
        /// 多分屏
        /// </summary>
        SquaredMul

    }
}
