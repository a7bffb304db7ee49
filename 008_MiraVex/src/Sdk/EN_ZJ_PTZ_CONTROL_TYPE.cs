namespace MiraVex.Sdk
{
    /// <summary>
    /// 速度式控制命令
    /// </summary>
    public enum EN_ZJ_PTZ_CONTROL_TYPE
    {
        /// <summary>
        /// This value ends a move. A move started with 1–4 continues until it is sent.
        /// </summary>
        EN_ZJ_PTZ_CONTROL_NONE = 0,   //关闭上,下,左,右控制
        EN_ZJ_PTZ_CONTROL_UP = 1,	   //向上
        EN_ZJ_PTZ_CONTROL_DOWN = 2,   //向下
        EN_ZJ_PTZ_CONTROL_LEFT = 3,   //向左
        EN_ZJ_PTZ_CONTROL_RIGHT = 4,  //向右

    }
}
