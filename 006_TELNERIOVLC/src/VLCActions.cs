using System;
using DrareTra.Enums;

namespace TELNERIO.VLC
{
    /// <summary>
    /// 这个类通过添加事件 供视频播放控制微继承 比如vlc播放  或者 kplayer 播放  调用事件 可以自己实现里面的内容
    /// </summary>
    [Obsolete("尽量使用VLCPlayer 对外公布接口和方法")]
    public class VLCActions
    {
        /// <summary>
        /// 视频状态枚举
        /// </summary>
        public enum MediaStatusEnum
        {
            /// <summary>
            /// none is the first member and so has the value 0, which is the enum's default. An
            /// unassigned MediaStatusEnum field therefore reads as none.
            /// </summary>
            none,
            stop,
            play,
            stopping,
            pause
        }
        /// <summary>
        /// 创建播放器事件
        /// </summary>
        public static Action<IntPtr> OnCreatePlayerHandler;
        /// <summary>
        /// 播放事件
        /// </summary>
        public static Action<IntPtr, string, long> OnPlayUrlHandler;

        /// <summary>
        /// 播放事件
        /// </summary>
        public static  Func<string,bool> OnFpPlayUrlHandler;

        /// <summary>
        /// 通知释放教师端
        /// </summary>
        public static Action Notify2ReleaseHandler;
        /// <summary>
        /// 正在播放事件
        /// </summary>
        public static Action<long,int, string> OnPlayerPlayingHandler;
        /// <summary>
        /// 停止播放事件
        /// </summary>
        public static Action<bool> OnStopPlayHandler;
        /// <summary>
        /// 释放播放器事件
        /// </summary>
        public static Action<bool> OnReleasePlayHandler;
        /// <summary>
        /// 创建播放器事件
        /// </summary>
        public static Action<bool> OnCreaterHandler;
        /// <summary>
        /// 暂停
        /// </summary>
        public static Action PausePlayHandler;
        /// <summary>
        /// 进度改变事件
        /// </summary>
        public static Action<long> PositionChangedHandler;

        /// <summary>
        /// 播放进度xx:xx:xx控制事件
        /// </summary>
        public static Action<string> TimeSpanPositionChangedHandler;

        /// <summary>
        /// 秒数进度改变事件 秒数发生改变了才调用
        /// </summary>
        public static Action<int, long> SecondPositionChangedHandler;

        /// <summary>
        /// vlc的监听 播放
        /// </summary>
        public static Action<int> MediaPlayerPlayingHandler;
        /// <summary>
        /// vlc的监听 准备播放
        /// </summary>
        public static Action<int> MediaPlayerOpeningHandler;
        /// <summary>
        /// vlc的监听 播放结束
        /// </summary>
        public static Action<int> PlayEndedHandler;

        /// <summary>
        /// vlc的监听 发生错误 错误
        /// </summary>
        public static Action<int> EncounteredErrorHandler;

        /// <summary>
        /// 控制台的监听 发生错误 C4000A 需要后续的处理【=> 1】sdl：error obtaining OpenGL coordinates:usr1!=v1.0(0.3)
        /// </summary>
        public static Action<int, PlayerStateTypeEnum> EncounteredDetailErrorHandler;

        /// <summary>
        /// 暂停
        /// </summary>
        public static Action<int> PausedHandler;

        /// <summary>
        /// 停止
        /// </summary>
        public static Action<int> StopedHandler;

        /// <summary>
        /// 获取音量
        /// </summary>
        public static Func<int> GetVolumeHandler;

        /// <summary>
        /// 设置音量
        /// </summary>
        public static Action<int> SetVolumeHandler;

        /// <summary>
        /// 静音
        /// </summary>
        public static Action<int> MuteHandler;

        /// <summary>
        /// 获取视频路数  一对一的情况下只有1
        /// </summary>
        public static Action<int> SendVideoCountHandler;

        /// <summary>
        /// 准备播放释放前调用
        /// </summary>
        public static Action<int> MediaParsedChangedEndHandler;

        /// <summary>
        /// 解码前的调用
        /// </summary>
        public static Action<int> MediaFreedHandler;

        /// <summary>
        /// 第一次调用 VLC的安静无声阶段
        /// </summary>
        public static Action<int> MediaPlayerVoutHandler;

        /// <summary>
        /// 推流的网络缓冲开始
        /// </summary>
        public static Action<int> MediaPlayerBufferingHandler;
        /// <summary>
        /// 回放设置进度  注：以SetTime 为结束判断依据
        /// </summary>
        public static Action<long> OnSetVideoTimeHandler;
        /// <summary>
        /// 截图设置 参数一：路径  参数二：名称
        /// </summary>
        public static Action<string, string> SetScreenCaptureHandler;

        /// <summary>
        /// 视频录制 参数一：路径  参数二：名称 参数：3：开始录制  参数四；继续录制
        /// </summary>
        public static Action<string, string, bool, bool> VideoRecordHandler;

        /// <summary>
        /// 全屏模式 123代表全屏  -123 代表非全屏  
        /// </summary>
        public static Action<int> FullScreenHandler;

        /// <summary>
        /// 倍速播放 会传一个float的倍数
        /// </summary>
        public static Action<float> MediaPlayerSetRateHandler;

        /// <summary>
        /// 下一帧
        /// </summary>
        public static Action NextFrameHandler;

        /// <summary>
        /// 视频裁剪
        /// </summary>
        public static Action<long,long,long,long> SetCropGeometryHandler;

        /// <summary>
        /// 修改文件名称
        /// </summary>
        public static Action<string,string,string> updateFileNameHandler;
        /// <summary>
        /// 设置播放器的时间
        /// </summary>
        public static Action<int, PlayerTimeTypeEnum, DateTime,string> PlayerTimeHandler;

        /// <summary>
        /// 创建播放器
        /// </summary>
        public static void OnCreatePlayer(IntPtr handle)
        {
            // Every handler is a public static delegate field. Assigning with = replaces all other
            // subscribers, while += adds one more. Handlers run synchronously on the thread that
            // raises the event, and any exception they throw reaches that caller.
            OnCreatePlayerHandler?.Invoke(handle);
        }

        /// <summary>
        /// 播放
        /// </summary>
        public static void OnPlayUrl(IntPtr handle, string t, long l)
        {
            // The three-argument IntPtr overload raises OnPlayUrlHandler. The single-string
            // overload raises OnFpPlayUrlHandler, which is a separate subscriber list.
            OnPlayUrlHandler?.Invoke(handle, t, l);
        }

        /// <summary>
        /// 播放
        /// </summary>
        public static bool OnPlayUrl(string url)
        {
            // Returns false when no handler is registered; otherwise it returns whatever the
            // handler returns.
            return OnFpPlayUrlHandler != null && OnFpPlayUrlHandler(url);
        }

        /// <summary>
        /// 通知释放教师端
        /// </summary>
        public static void Notify2Release()
        {
            Notify2ReleaseHandler?.Invoke();
        }

        /// <summary>
        /// 正在播放
        /// </summary>
        public static void OnPlayerPlaying(long t, int frame, string deviceCode)
        {
            OnPlayerPlayingHandler?.Invoke(t, frame, deviceCode);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public static void OnStopPlay(bool l)
        {
            OnStopPlayHandler?.Invoke(l);
        }

        /// <summary>
        /// 释放播放器
        /// </summary>
        public static void OnReleasePlay(bool l)
        {
            OnReleasePlayHandler?.Invoke(l);
        }

        /// <summary>
        /// 创建播放器
        /// </summary>
        public static void OnCreatePlayer(bool l)
        {
            // This overload is picked by its bool argument and raises OnCreaterHandler, not
            // OnCreatePlayerHandler. Passing an IntPtr reaches the other overload instead.
            OnCreaterHandler?.Invoke(l);
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public static void PausePlay()
        {
            PausePlayHandler?.Invoke();
        }

        /// <summary>
        /// 进度改变
        /// </summary>
        public static void PositionChanged(long t)
        {
            PositionChangedHandler?.Invoke(t);
        }

        /// <summary>
        /// 播放进度xx:xx:xx改变
        /// </summary>
        public static void TimeSpanPositionChanged(string t)
        {
            TimeSpanPositionChangedHandler?.Invoke(t);
        }

        /// <summary>
        /// 秒数进度改变
        /// </summary>
        public static void SecondPositionChanged(int frame, long t)
        {
            SecondPositionChangedHandler?.Invoke(frame, t);
        }

        /// <summary>
        /// vlc的监听 播放
        /// </summary>
        public static void MediaPlayerPlaying(int frame)
        {
            MediaPlayerPlayingHandler?.Invoke(frame);
        }

        /// <summary>
        /// vlc的监听 准备播放
        /// </summary>
        public static void MediaPlayerOpening(int frame)
        {
            MediaPlayerOpeningHandler?.Invoke(frame);
        }

        /// <summary>
        /// vlc的监听 播放结束
        /// </summary>
        public static void PlayEnded(int frame)
        {
            PlayEndedHandler?.Invoke(frame);
        }

        /// <summary>
        /// vlc的监听 发生错误
        /// </summary>
        public static void EncounteredError(int frame)
        {
            EncounteredErrorHandler?.Invoke(frame);
        }

        /// <summary>
        /// 发生错误 带错误类型
        /// </summary>
        public static void EncounteredError(int frame, PlayerStateTypeEnum type)
        {
            // Raising with an error type goes only to EncounteredDetailErrorHandler. Subscribers
            // of EncounteredErrorHandler are not called by this overload, and the one-argument
            // overload does not reach detail subscribers.
            EncounteredDetailErrorHandler?.Invoke(frame, type);
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public static void PlayPaused(int frame)
        {
            PausedHandler?.Invoke(frame);
        }

        /// <summary>
        /// 停止
        /// </summary>
        public static void PlayStoped(int frame)
        {
            StopedHandler?.Invoke(frame);
        }

        /// <summary>
        /// 获取音量 未注册时返回-1
        /// </summary>
        public static int GetVolume()
        {
            // The -1 lets callers tell "no handler registered" apart from a real volume of 0.
            return GetVolumeHandler != null ? GetVolumeHandler() : -1;
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        public static void SetVolume(int i)
        {
            SetVolumeHandler?.Invoke(i);
        }

        /// <summary>
        /// 静音
        /// </summary>
        public static void Mute(int i)
        {
            MuteHandler?.Invoke(i);
        }

        /// <summary>
        /// 视频路数
        /// </summary>
        public static void SendVideoCount(int i)
        {
            SendVideoCountHandler?.Invoke(i);
        }

        /// <summary>
        /// 准备播放释放前调用
        /// </summary>
        public static void MediaParsedChangedEnd(int frame)
        {
            MediaParsedChangedEndHandler?.Invoke(frame);
        }

        /// <summary>
        /// 解码前的调用
        /// </summary>
        public static void MediaFreed(int frame)
        {
            MediaFreedHandler?.Invoke(frame);
        }

        /// <summary>
        /// VLC的安静无声阶段
        /// </summary>
        public static void MediaPlayerVout(int frame)
        {
            MediaPlayerVoutHandler?.Invoke(frame);
        }

        /// <summary>
        /// 推流的网络缓冲开始
        /// </summary>
        public static void MediaPlayerBuffering(int frame)
        {
            MediaPlayerBufferingHandler?.Invoke(frame);
        }

        /// <summary>
        /// 回放设置进度
        /// </summary>
        public static void SetVideoTime(long progress)
        {
            OnSetVideoTimeHandler?.Invoke(progress);
        }

        /// <summary>
        /// 截图
        /// </summary>
        public static void SetScreenCapture(string path, string name)
        {
            SetScreenCaptureHandler?.Invoke(path, name);
        }

        /// <summary>
        /// 视频录制
        /// </summary>
        public static void VideoRecord(string path, string name, bool startRecord, bool continueRecord)
        {
            // Both flags are forwarded as given. Deciding between starting and continuing a
            // recording is left to the handler.
            VideoRecordHandler?.Invoke(path, name, startRecord, continueRecord);
        }

        /// <summary>
        /// 全屏模式
        /// </summary>
        public static void SetFullScreen(int isFullScreen)
        {
            // The value is forwarded unchanged. This hub does not check that it is one of the two
            // documented codes.
            FullScreenHandler?.Invoke(isFullScreen);
        }

        /// <summary>
        /// 倍速播放
        /// </summary>
        public static void MediaPlayerSetRate(float rate)
        {
            // The rate is forwarded without any range check. Zero or negative values reach the
            // handler as given.
            MediaPlayerSetRateHandler?.Invoke(rate);
        }

        /// <summary>
        /// 下一帧
        /// </summary>
        public static void NextFrame()
        {
            NextFrameHandler?.Invoke();
        }

        /// <summary>
        /// 视频裁剪
        /// </summary>
        public static void SetCropGeometry(long length, long width, long x, long y)
        {
            // The four values are forwarded in the same order as the parameters: length, width, x,
            // y.
            SetCropGeometryHandler?.Invoke(length, width, x, y);
        }

        /// <summary>
        /// 修改文件名称
        /// </summary>
        public static void UpdateFileName(string path, string oldname, string newname)
        {
            // The public method is UpdateFileName, but the field it raises is lower-case
            // updateFileNameHandler, so subscribers must use that exact name.
            updateFileNameHandler?.Invoke(path, oldname, newname);
        }

        /// <summary>
        /// 设置播放器的时间
        /// </summary>
        public static void PlayerTime(int frame, PlayerTimeTypeEnum type, DateTime time, string devicecode)
        {
            // Each milestone is reported with its own type tag. A single subscriber receives all
            // PlayerTimeTypeEnum kinds and must switch on the type.
            PlayerTimeHandler?.Invoke(frame, type, time, devicecode);
        }

        /// <summary>
        /// 播放器的参数
        /// </summary>

        public enum PlayerTimeTypeEnum
        {
            /// <summary>
            /// 传入时间
            /// </summary>
            rtspStartTime,

            /// <summary>
            /// 传入时间
            /// </summary>
            rtspEndTime,

            /// <summary>
            /// 第一次收到数据
            /// </summary>
            firstFrameTime,

            /// <summary>
            /// 视频帧到达
            /// </summary>
            IFrameArrive,

            /// <summary>
            /// 发送解码前
            /// </summary>
            vpsFrameTime,

            /// <summary>
            /// 发送解码前
            /// </summary>
            ppsFrameTime,

            /// <summary>
            /// 发送解码前
            /// </summary>
            spsFrameTime,

            /// <summary>
            /// 播放进度调用秒数修改
            /// </summary>
            logstartTime,

            /// <summary>
            /// 启动窗口  考虑回放修改赋值
            /// </summary>
            VoutTime,
            /// <summary>
            /// 接收视频一段时间丢点
            /// </summary>
            FrameLostALotTimes,
            /// <summary>
            /// 刚刚接收视频就丢点并且后续持续丢点
            /// </summary>
            InitFrameLostALotTimes,
            /// <summary>
            /// 暂停
            /// </summary>
            stopTimerStop,

           
            /// <summary>
            /// 停止
            /// </summary>
            statsTimerStop,
            /// <summary>
            /// 开启
            /// </summary>
            statsTimerStart,
            /// <summary>
            /// 比前一帧小了
            /// </summary>
            earlyPicutre,
            /// <summary>
            /// All members take implicit sequential values, with latePicture following
            /// earlyPicutre. Inserting or reordering members shifts every later value, which
            /// matters wherever these are stored or compared as integers.
            /// </summary>
            latePicture


        }
    }
}
