namespace DrareTra.Enums
{
    /// <summary>
    /// The numeric values are spelled out, so each state keeps its number when members are added or
    /// reordered. Add new states at the end with new values.
    /// </summary>
    public enum PlayerStateTypeEnum
    {
        /// <summary>
        /// Default state, before any report from the player.
        /// </summary>
        None = 0,

        /// <summary>
        /// 正在请求
        /// </summary>
        Requesting = 1,

        /// <summary>
        /// 正在连接
        /// </summary>
        Connecting = 2,

        /// <summary>
        /// 正在重连
        /// </summary>
        ReConnecting = 3,

        /// <summary>
        /// 请求视频失败
        /// </summary>
        RequestError = 4,

        /// <summary>
        /// 摄像机不在线
        /// </summary>
        Offline = 5,

        /// <summary>
        /// 没有访问权限
        /// </summary>
        NoAuthority = 6,

        /// <summary>
        /// 媒体解析成功
        /// </summary>
        MediaParsed = 7,


        /// <summary>
        /// 回放播放中
        /// </summary>
        Play = 8,

        /// <summary>
        /// 直播播放中
        /// </summary>
        Living = 9,

        /// <summary>
        /// 播放暂停
        /// </summary>
        PlayPaused = 10,

        /// <summary>
        /// 播放结束
        /// </summary>
        PlayEnd = 11,

        /// <summary>
        /// 播放异常(回放、直播)
        /// </summary>
        PlayError = 12,

        /// <summary>
        /// 正在停止
        /// </summary>
        Stopping = 13,

        /// <summary>
        /// 停止失败
        /// </summary>
        StopError = 14,

        /// <summary>
        /// 拉流失败
        /// </summary>
        OpenUrlFail = 15,

        /// <summary>
        /// 媒体超时(数据超时)
        /// </summary>
        MediaTimeOut = 16,

        /// <summary>
        /// 解码失败
        /// </summary>
        DecoderError = 17,

        /// <summary>
        /// 播放器切换通道，无视频数据返回
        /// </summary>
        NoVideoFrame = 18,

        /// <summary>
        /// 丢帧过多(单位时间内,上层从底层拿到的数据较少)
        /// </summary>
        FrameLostALot = 19,

        /// <summary>
        /// vlc播放器接收回调的状态时将自己的状态设为正在重置中，由于此状态不在对接说明中。所以不对外发送
        /// </summary>
        ResetState = 20,

        /// <summary>
        /// 回放视频seek之后第一个I帧到达
        /// </summary>
        FirstIFrameArrive = 21,

        /// <summary>
        /// 当前设备网络质量差
        /// </summary>
        WeakNetWork = 22,

        /// <summary>
        /// 视频解码过程中被进程杀死了
        /// </summary>
        Processkilled = 23,

        /// <summary>
        /// 当前设备可用内存太少
        /// </summary>
        InsufficientMemory = 24,

        /// <summary>
        /// 系统时间太靠后
        /// </summary>
        DateTimeLate = 25,

        /// <summary>
        /// 提前显示视频帧被过滤掉
        /// </summary>
        EarlyPictureSkip = 26,

        /// <summary>
        /// 启动渲染线程时创建CreateDevice Error Unable to create D3D11/D3D9 Device
        /// </summary>
        D3D11Error = 27,

        /// <summary>
        /// 视截图时发现vlc的控件为空
        /// </summary>
        InterfaceError = 28,

        /// <summary>
        /// 链接rtsp失败
        /// </summary>
        FailConnectRtspServer = 29,

        /// <summary>
        /// 建立 session失败
        /// </summary>
        FailSetupRtspSession = 30,


        /// <summary>
        /// 查询云存储的列表的时候失败
        /// </summary>
        RequestCloudListError = 31,


        /// <summary>
        /// 播放器内部严重错误
        /// </summary>
        MediaPlayerEncounteredError = 32,


        /// <summary>
        /// 数据读取超时，这个错误是因为timeout设置的太小导致的
        /// </summary>
        DataReadTimeOut = 33,

        /// <summary>
        /// 回放请求的时候，json解析失败
        /// </summary>
        JsonParseError = 34,

        /// <summary>
        /// 视频播放的时候p2p断了
        /// </summary>
        P2PDisconnect = 35,

        /// <summary>
        /// seek播放结束
        /// </summary>
        SeekEnd = 36,

        /// <summary>
        /// 出现死锁
        /// </summary>
        DeadLockHappened = 37,

        /// <summary>
        /// crvate renderer error
        /// </summary>
        ErrCreateRenderer = 38,

        /// <summary>
        /// 传的sdking错误 需要重新检测
        /// </summary>
        CheckSdking = 39,

        // Live-report names (YuntaoReport) of the states above.
        DeviceNotready = Offline,
        Playing = Living,
        Playing_MediaPlayerEncounteredError = MediaPlayerEncounteredError,
        Playing_d3d11RenderError = D3D11Error,
        Playing_NoFrame = NoVideoFrame,

        // Live-report states that the players above do not report.
        PlayBegin = 40,
        Unknown = 41,
        Connection = 42,
        GetMediaUrlError = 43,
        Playing_P2pConnecting = 44,
        PlayingRtsp_P2pConnecting = 45,
        PlayingRtsp_P2pSendError = 46,
        Playing_TimestampError = 47,
        Playing_StartPlayError = 48,
        Playing_WaitForPlayingError = 49,
        Playing_RtpTimeout = 50,
        Playing_BrowerInitError = 51,

        // A tile whose player was stopped by the user.
        Closed = 52,

        // The names the libvlc player (006 VLCPlayer) and the older FastPlayer report.
        Paused = PlayPaused,
        End = PlayEnd,
        Stop = Stopping,
        Reconnect = ReConnecting,
        Buffering = MediaParsed,
        DecodeError = DecoderError,
        decoderfailed = DecoderError,
        IFrameArrive = FirstIFrameArrive,
        memoryerror = InsufficientMemory,
        ealyPicture = EarlyPictureSkip,
        latePicuture = DateTimeLate,
        connectionerror = FailConnectRtspServer,
        sessionfailed = FailSetupRtspSession,
        urlPlayError = OpenUrlFail,
        authenticationerror = NoAuthority,
        reconnectPlayError = MediaPlayerEncounteredError,
        CustomState = DeadLockHappened,
        DisplayWindowChanged = D3D11Error,
        UMP_IOCTRL_PLAYING = Living,
        UMP_IOCTRL_READY = MediaParsed,
        UMP_IOCTRL_PLAYER_END = PlayEnd,
        UMP_IOCTRL_STOP = Stopping,
        UMP_IOCTRL_CLIENT_READ_TIMEOUT = DataReadTimeOut,
        UMP_EVENT_NONETWORK_FORPAUSING = WeakNetWork,
        PLAYER_STATE_TYPE_STOP = Stopping,
        PLAYER_STATE_TYPE_SDCARD_TOKEN_ERROR = JsonParseError,
        PLAYER_STATE_TYPE_SDCARD_DVR_NOT_EXIST = P2PDisconnect,
    }
}
