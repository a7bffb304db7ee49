/*
 * Public list of player state codes, numbered in order from 0 through 0x27 with no gaps.
 */
namespace PlayerBusinessCSharpSDK
{
    /// <summary>
    /// Each value is a distinct code from None (0) to CheckSdking (0x27). Sorting by value
    /// therefore follows declaration order, and any code above 0x27 has no named member.
    /// </summary>
    public enum PlayerStateTypeEnum
    {
        None = 0x00000000,
        Requesting = 0x00000001,
        Connecting = 0x00000002,
        ReConnecting = 0x00000003,
        RequestError = 0x00000004,
        Offline = 0x00000005,
        NoAuthority = 0x00000006,
        MediaParsed = 0x00000007,
        Play = 0x00000008,
        Living = 0x00000009,
        PlayPaused = 0x0000000A,
        PlayEnd = 0x0000000B,
        PlayError = 0x0000000C,
        Stopping = 0x0000000D,
        StopError = 0x0000000E,
        OpenUrlFail = 0x0000000F,
        MediaTimeOut = 0x00000010,
        DecoderError = 0x00000011,
        NoVideoFrame = 0x00000012,
        FrameLostALot = 0x00000013,
        ResetState = 0x00000014,
        FirstIFrameArrive = 0x00000015,
        WeakNetWork = 0x00000016,
        Processkilled = 0x00000017,//component process killed, need restart																 
        /// <summary>
        /// Code 0x18 signals insufficient memory.
        /// </summary>
        InsufficientMemory = 0x00000018, //内存不足
        DateTimeLate = 0x00000019,
        EarlyPictureSkip = 0x1A,
        D3D11Error = 0x1B,
        InterfaceError = 0x1C,//接口错误
        FailConnectRtspServer = 0x1D,//FAILED TO CONNECT TO RTSP SERVER
        FailSetupRtspSession = 0x1E,//FAILED TO SETUP RTSP SESSION
        RequestCloudListError = 0x1F,//请求云指令表错误
        MediaPlayerEncounteredError = 0x20,//回放网络请求失败
        DataReadTimeOut = 0x21,//回放网络读取超时，网络中断
        JsonParseError = 0x22,//JSON字符串解析失败
        P2PDisconnect = 0x23,//P2P连接断开
        SeekEnd = 0x24,//seek完成
        /// <summary>
        /// Code 0x25 signals a deadlock inside the engine core.
        /// </summary>
        DeadLockHappened = 0x25,//内核死锁
        ErrCreateRenderer = 0x26,//创建渲染器失败
        CheckSdking = 0x27,//需要播放速率检测
    };
}
