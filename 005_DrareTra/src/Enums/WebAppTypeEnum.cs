namespace DrareTra.Enums
{
    /// <summary>
    /// 用户登录，web应用类型
    /// </summary>
    public enum WebAppTypeEnum
    {
        /// <summary>
        /// 明厨亮灶管理系统web版本
        /// </summary>
        BrightKitchenAppWeb = 0,

        /// <summary>
        ///应急指挥管理系统web版本
        /// </summary>
        EmergencyCommandAppWeb = 1,

        /// <summary>
        /// 管控中心
        /// </summary>
        ManagementCenterWeb = 2,

        /// <summary>
        /// 四高管控管理系统web
        /// </summary>
        FourAppWeb = 3,
        /// <summary>
        /// 智能管理系统
        /// </summary>
        SmartSpeakerAppWeb = 4
    }
}
