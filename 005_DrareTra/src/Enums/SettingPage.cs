namespace DrareTra.Enums
{
    /// <summary>
    /// 设置界面
    /// </summary>
    public class SettingPage
    {
        /// <summary>
        /// @设置菜单
        /// </summary>
        public const string SettingsMenuCtl = "SettingsMenuCtl";
        /// <summary>
        /// @设置菜单没数据
        /// </summary>
        public const string SettingsMenuNotDataCtl = "SettingsMenuNotDataCtl";
        /// <summary>
        /// @关于版本
        /// </summary>
        public const string CheckUpdateVersionCtl = "CheckUpdateVersionCtl";
        /// <summary>
        /// @时长套餐
        /// </summary>
        public const string CloudSetMealCtl = "CloudSetMealCtl";
        /// <summary>
        /// @app更新
        /// </summary>
        public const string AppUpdateCtl = "AppUpdateCtl";
        /// <summary>
        /// @问题反馈
        /// </summary>
        public const string ProblemFeedbackCtl = "ProblemFeedbackCtl";
    }
}
