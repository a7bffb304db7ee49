namespace MiraVex.Sdk
{
    /// <summary>
    /// 云台控制命令
    /// </summary>
    public enum KJUNI_PTZ_CONTROL
    {
        /// <summary>
        /// STOP is 0 and UP to RIGHT are 1–4, the same numbers EN_ZJ_PTZ_CONTROL_TYPE uses for the
        /// same directions.
        /// </summary>
        KJUNI_PTZ_STOP,
        /// <summary>
        /// 向上
        /// </summary>
        KJUNI_PTZ_UP,
        /// <summary>
        /// 向下
        /// </summary>
        KJUNI_PTZ_DOWN,
        /// <summary>
        /// 向左
        /// </summary>
        KJUNI_PTZ_LEFT,
        /// <summary>
        /// 向右
        /// </summary>
        KJUNI_PTZ_RIGHT
    }
}
