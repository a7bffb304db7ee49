using System;

namespace IModelDataHandle.Remote
{
    /// <summary>
    /// 客户端接口
    /// 平板客户端接口，调用平板端服务(用于落地端和平板端通信)
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// 切换到预览落地端的布局
        /// </summary>
        /// <param name="squaredCount"></param>
        void SwitchSquaredMode(int squaredCount);
        /// <summary>
        /// 开始播放
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="playInfo">错误信息或广播</param>
        void Play(int blockId, string playInfo);
        /// <summary>
        /// 停止播放
        /// </summary>
        /// <param name="blockId"></param>
        void Stop(int blockId);
        event Action OnActivateHandler;
        event Action OnExited;
        /// <summary>
        /// The name is spelled Resiter. Implementations must match it as written. It takes both
        /// handlers in a single call, next to the two events.
        /// </summary>
        void Resiter(Action activateHandler, Action exited);

        /// <summary>
        /// 播放指定block方块
        /// </summary>
        /// <param name="from">播放的方块</param>
        /// <param name="to">未播放的方块</param>
        void SwitchBlock(int from, int to);
    }
}
