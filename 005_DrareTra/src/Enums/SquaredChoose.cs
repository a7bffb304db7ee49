namespace DrareTra.Enums
{
    /// <summary>
    /// 开窗选择
    /// </summary>
    public class SquaredChoose
    {
        /// <summary>
        /// 1窗口
        /// </summary>
        public const string Squared1 = "Squared1";
        /// <summary>
        /// 4窗口
        /// </summary>
        public const string Squared4 = "Squared4";
    }
}
