namespace DrareTra.Enums
{
    /// <summary>
    /// 模块名
    /// </summary>
    public class PageName
    {
        /// <summary>
        /// 工作台
        /// </summary>
        public const string WorkBenchCtl = "WorkBenchCtl";
        /// <summary>
        /// 实况预览
        /// </summary>
        public const string PreViewCtl = "PreViewCtl";
        /// <summary>
        /// 录像回放
        /// </summary>
        public const string PlayBackCtl = "PlayBackCtl";
        /// <summary>
        /// 电子地图
        /// </summary>
        public const string ElectronicMapPage = "ElectronicMapPage";
        /// <summary>
        /// 消息中心
        /// </summary>
        public const string MessagesCenterCtrl = "MessagesCenterCtrl";
        /// <summary>
        /// 更多应用
        /// </summary>
        public const string MoreAppCtrl = "MoreAppCtrl";
        /// <summary>
        /// AI中心
        /// </summary>
        public const string AICenterCtrl = "AICenterCtrl";
        /// <summary>
        /// 管理中心
        /// </summary>
        public const string ManagementCenterCtl = "ManagementCenterCtl";
        /// <summary>
        /// 其他屏幕
        /// </summary>
        public const string ShareViewCtrl = "ShareViewCtrl";
        /// <summary>
        /// 设置
        /// </summary>
        public const string SettingCtl = "SettingCtl";
        /// <summary>
        /// 录像回放设备树
        /// </summary>
        public const string CloudPlaybackDeviceTree = "CloudPlaybackDeviceTree";
        /// <summary>
        /// @电视墙界面
        /// </summary>
        public const string TvWallCtrl = "TvWallCtrl";
    }
}
