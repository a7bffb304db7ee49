namespace DrareTra.Helpers
{
    /// <summary>
    /// 日志信息各种类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// debug 信息
        /// </summary>
        Debug,
        /// <summary>
        /// 警告信息
        /// </summary>
        Warning,

        /// <summary>
        /// 错误信息
        /// </summary>
        Error,

        /// <summary>
        /// 一般日志记录
        /// </summary>
        Info,

        /// <summary>
        /// 接口相关
        /// </summary>
        InterFace,

        /// <summary>
        /// 程序日志
        /// </summary>
        ProgromDebug,

        /// <summary>
        /// 播放器Debug
        /// </summary>
        PlayerDebug,

        /// <summary>
        /// 播放器警告
        /// </summary>
        PlayerWarning,

        /// <summary>
        /// 播放器错误
        /// </summary>
        PlayerError,

        /// <summary>
        /// 播放器检测
        /// </summary>
        PlayerInfo,

        /// <summary>
        /// 手动截图
        /// </summary>
        PlayerManMade,

        /// <summary>
        /// 系统信息日志
        /// </summary>
        SystemInfo,

        /// <summary>
        /// Http内部日志
        /// </summary>
        HttpInfo,

        /// <summary>
        /// web日志
        /// </summary>
        WebInfo,

        /// <summary>
        /// 时间轴日志
        /// </summary>
        TimeInfo,

        /// <summary>
        /// 云涛
        /// </summary>
        YunTaoInfo,


        /// <summary>
        /// 极光推送
        /// </summary>
        JpushInfo,

        /// <summary>
        /// 窗口日志
        /// </summary>
        FunctionInfo,

        Protocol,

        // The names the libvlc player (006) logs with.
        Red = Error,
        Fatal = Error,
        ERROR = Error,
        错误日志 = Error,
        Warn = Warning,
        警告日志 = Warning,
        Notice = Info,
        Trace = Debug,
        Verbose = Debug,
        详细日志 = Debug

    }

    /// <summary>
    /// 云涛类型
    /// </summary>
    public enum LogYunTaoType
    {
        /// <summary>
        /// 云涛上传内容
        /// </summary>
        LogContent,

        /// <summary>
        /// 用户行为记录
        /// </summary>
        PointContent
    }
}
