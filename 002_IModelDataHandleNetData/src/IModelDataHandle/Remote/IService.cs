namespace IModelDataHandle.Remote
{
    /// <summary>
    /// 服务端接口
    /// 平板服务端接口，调用落地端服务(用于落地端和平板端通信)
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// 客户端的模式
        /// </summary>
        int SquaredMode { get; }

        /// <summary>
        /// 启动预览落地端服务；若要预览落地端独立进程，需指定该参数
        /// </summary>
        void Connect(int pid);

        /// <summary>
        /// 获取方块播放状态
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<int, string> PlayInfos();
        /// <summary>
        /// 退出进程
        /// </summary>
        /// <param name="pid"></param>
        void Exit(int pid);
        /// <summary>
        /// 激活预览功能，可使用跨进程激活
        /// </summary>
        void Activatied(int pid);
        /// <summary>
        /// 最小化预览功能
        /// </summary>
        void Minimized(int pid);
        /// <summary>
        /// 委托方法，获取预览的方块布局信息
        /// </summary>
        System.Func<int> GetSquareModeFunc { get; set; }
    }
}
