
namespace MiraVex.SaveData
{
    /// <summary>
    /// Width and height stay 0 until something assigns them. Dividing by them before that yields
    /// infinity or NaN.
    /// </summary>
    public static class SquaredData
    {
        /// <summary>
        /// 当前窗口的宽
        /// </summary>
        public static double width = 0;
        /// <summary>
        /// 当前窗口的高
        /// </summary>
        public static double height = 0;

    }
}
