/*
 * Drives one video pane through a native player that FastPlayerInstance keeps per window handle.
 * createCloudPlayer or CreateSDCardPlayer registers a factory under hwnd, and every later call
 * looks the player up again by that handle. playUrl and PlaySDCard prepare and start playback and
 * set isOpen, which the control methods check before forwarding to the player. Native events are
 * handled on the thread pool and turned into PlayerStateChanged states and named CallBackTrigger
 * events. A 300 ms timer reports the position once playback is prepared. Stop, OtherStop and
 * ChildProcessTerminated clear isOpen and unregister the player, after which most control methods
 * return false or -1.
 */
using TalraLio;
using MiraVex.Sdk;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using DrareTra;
using DrareTra.Contracts;
using DrareTra.Enums;
using DrareTra.Helpers;
using DrareTra.UserInfors;
using TELNERIO.VLC.FastPlayerWrapper;
using static TalraLio.Shared.UnionVideoPlayerNode;
using UserInfor = DrareTra.UserInfors.UserInfor;

namespace TELNERIO.VLC
{
    public class FastPlayer
    {
        /// <summary>
        /// Sent back unchanged as the second element of every ErrorReport payload.
        /// </summary>
        public UserInfor playInfo { get; set; }
        /// <summary>
        /// When true, playUrl and PlaySDCard call SetScalingMode(2) before playing.
        /// </summary>
        public bool IsDouble = false;
        /// <summary>
        /// Passed to the player through Action("Start", ...) in playUrl, before Play.
        /// </summary>
        public int Start = 0;
        /// <summary>
        /// Key and Iv are sent with SetKeyIv only when both are non-blank.
        /// </summary>
        public string Key = "";
        public string Iv = "";
        /// <summary>
        /// Only logged, as an identifier of this pane; it is set from the id given at creation.
        /// </summary>
        private int squareNumber = -2;
        /// <summary>
        /// Key for every FastPlayerInstance lookup and removal; set by createCloudPlayer or
        /// CreateSDCardPlayer.
        /// </summary>
        private IntPtr hwnd = IntPtr.Zero;
        /// <summary>
        /// Kept so that a LocalRecord retry after an exit event can replay the same address.
        /// </summary>
        private string url = "";
        private FastPlayerInstance fp = FastPlayerInstance.instance;

        private string deviceCode;
        /// <summary>
        /// Gate for the control methods: set by a successful playUrl or PlaySDCard and cleared by
        /// Stop, OtherStop and ChildProcessTerminated.
        /// </summary>
        private bool isOpen = false;
        private string recordPath;
        /// <summary>
        /// Lets Pause resume when the player reports state 16 after stepping; cleared by that
        /// resume.
        /// </summary>
        private bool isEachFrame = false;//判断是否为下一帧播放
        /// <summary>
        /// Counts exit events during LocalRecord playback. The fourth one stops retrying, and the
        /// count is then reset to 0.
        /// </summary>
        private int tryConnectNum = 0;//网络异常重试连接次数
        /// <summary>
        /// Set by setVideoTime and cleared only by playUrl and PlaySDCard. After any seek, every
        /// PREPARED event takes the seek branch, and COMPLETED with arg2 8 is ignored.
        /// </summary>
        private bool isSeek = false;//是否为进度条触发
        /// <summary>
        /// Updated with Interlocked because events are handled on pool threads.
        /// </summary>
        private int isBuffered = 0;//网络不好提示
        /// <summary>
        /// Last value given to setVideoVolume; setMute restores it when unmuting.
        /// </summary>
        private int volumnSize = 100;//音量
        private PlayerStateTypeEnum StateType = PlayerStateTypeEnum.PLAYER_STATE_TYPE_STOP;//状态机
        private int resquestErrorNum = 0;//报位错误次数

        private bool _once = false;

        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern long GetWindowLong(IntPtr hWnd, int n);

        /// <summary>
        /// 播放类型
        /// </summary>
        public enum PlayType
        {
            /// <summary>
            /// 云存等
            /// </summary>
            Cloud,
            /// <summary>
            /// SD卡
            /// </summary>
            SDCard,
            /// <summary>
            /// 本地录像
            /// </summary>
            LocalRecord
        }


        /// <summary>
        /// 子进程异常退出
        /// </summary>
        public void ChildProcessTerminated()
        {
            //c#播放器需要附加清理播放资源的操作
            timer?.Stop();
            // Disposing and nulling the timer makes the next playUrl or PlaySDCard build a new
            // one.
            timer?.Dispose();
            timer = null;

            isOpen = false; //设置播放器打开状态

            //有些回调是通过事件队列传递到上层，播放器底层被清理时，队列中的事件可能会在清理后才被派发
            //这种情况下需要通过 hwnd 将事件屏蔽
            Dispose();
            // The timeout state is raised on a pool thread after the player has been removed, so
            // handlers run with isOpen already false.
            System.Threading.ThreadPool.QueueUserWorkItem(
            delegate  
            {
                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_CLIENT_READ_TIMEOUT);
            }
            );
        }

        /// <summary>
        /// Set in playUrl from the address, or set to SDCard by PlaySDCard; the EXIT event handling
        /// branches on it.
        /// </summary>
        private PlayType _currentPlayType = PlayType.Cloud;
        private PlayType currentPlayType
        {
            get
            {
                return _currentPlayType;
            }
            set
            {
                _currentPlayType = value;
            }
        }

        private bool m_disposed;

        /// <summary>
        /// Created lazily by playUrl or PlaySDCard, started on PREPARED and on completion, and
        /// stopped by Stop and OtherStop.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Raised from the event-handling pool threads, and also synchronously by Stop and
        /// OtherStop on the caller's thread.
        /// </summary>
        public System.Action<PlayerStateTypeEnum> PlayerStateChanged = null;
        public System.Action<object, object> CallBackTrigger;


        public void getCurrnetTime(object source, ElapsedEventArgs e)
        {
            // Runs on each 300 ms tick. The integer division turns, for example, 65400 into 65
            // before SecondPositionChanged is raised.
            if (IsPlaying())
            {
                long currentTime = fp.GetPlayerByHwnd(hwnd).GetCurrentPosition();
                CallBackTrigger?.Invoke("SecondPositionChanged", currentTime / 1000);
            }
        }
        public void Dispose()
        {
            // Only unregisters the player by handle; the timer and isOpen are left untouched, so
            // callers clear them themselves.
            FastPlayerInstance.instance.RemovePlayerByHwnd(hwnd);
            LogHelper.WriteLog($"Dispose Hwnd:{hwnd}", LogType.详细日志);
        }

        internal void FastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2, IntPtr extra)
        {
            // All handling is queued to the thread pool, so the native callback returns at once.
            // Events may therefore be handled out of order or concurrently.
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate (object x)
                {
                    var msg = "FastPlayerEventCallback what: {0} arg1: {1}  arg2: {2}";
                    LogHelper.WriteLog(string.Format(msg, ((KJUNI_SDCARD_STATUS)what).ToString(), arg1, arg2), LogType.错误日志);
                    switch ((KJUNI_SDCARD_STATUS)what)
                    {
                        case KJUNI_SDCARD_STATUS.KJUNI_PLAYER_MSG_PREPARED://准备完成
                            // Both branches report PLAYING and start the position timer. Only the
                            // seek branch resets the retry and error counters, and only the other
                            // branch clears the buffering count.
                            if (!isSeek)
                            {
                                LogHelper.WriteLog($"id2:{squareNumber.ToString()}", LogType.详细日志);
                                LogHelper.WriteLog($"开始渲染视频第一帧", LogType.详细日志);

                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYING;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_PLAYING);
                                isBuffered = 0;
                                timer?.Start();
                            }
                            else
                            {
                                LogHelper.WriteLog($"id2:{squareNumber.ToString()}", LogType.详细日志);
                                LogHelper.WriteLog($"开始渲染视频第一帧", LogType.详细日志);
                                tryConnectNum = 0;
                                resquestErrorNum = 0;
                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYING;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_PLAYING);
                                timer?.Start();
                            }
                            break;
                        case KJUNI_SDCARD_STATUS.KJUNI_PLAYER_MSG_BUFFERING://网络不好
                            // Trace: buffering events 1 to 3 are silent, and the fourth raises
                            // NONETWORK_FORPAUSING and resets the count, so a notice comes every
                            // fourth event. PREPARED without a seek also resets the count.
                            if (System.Threading.Interlocked.Increment(ref isBuffered) > 3)
                            {
                                LogHelper.WriteLog("网络不好", LogType.详细日志);
                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYING;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_EVENT_NONETWORK_FORPAUSING);
                                System.Threading.Interlocked.Exchange(ref isBuffered, 0);
                            }
                            break;
                        case KJUNI_SDCARD_STATUS.KJUNI_PLAYER_MSG_COMPLETED://播放停止
                            _once = false;
                            // arg2 128 is treated as the end of playback: the timer is started,
                            // and the end state and PlayEnded are raised. arg2 8 outside a seek
                            // reports READY. Other values only clear _once.
                            if (128 == (int)arg2)
                            {
                                timer?.Start();
                                LogHelper.WriteLog("播放完成", LogType.详细日志);
                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END);
                                CallBackTrigger?.Invoke("PlayEnded", null);
                            }
                            else if (8 == (int)arg2 && !isSeek)
                            {
                                Console.WriteLine("FASTPLAYER_MSG_PREPARED");
                                LogHelper.WriteLog("准备播放", LogType.详细日志);
                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_READY;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_READY);
                            }
                            break;
                        case KJUNI_SDCARD_STATUS.KJUNI_EVENT_MSG_EXIT://子进程异常退出
                            // arg1 is cast to int for -9977 but compared as a long for -40001.
                            // Either code ends Cloud playback as finished, and return only leaves
                            // this queued delegate.
                            if (-9977 == (int)arg1 || -40001L == arg1)
                            {
                                if (PlayType.Cloud == currentPlayType)
                                {
                                    LogHelper.WriteLog("UMP_ERR_READ_TIMEOUT 播放完成", LogType.详细日志);
                                    StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END;
                                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END);
                                    CallBackTrigger?.Invoke("PlayEnded", null);
                                    return;
                                }
                            }
                            // For local recordings, -9989 counts as the end of the file rather
                            // than an error.
                            if (-9989 == (int)arg1 && currentPlayType == PlayType.LocalRecord)
                            {
                                LogHelper.WriteLog("UMP_ERR_EOF 播放完成", LogType.详细日志);
                                StateType = PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END;
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_PLAYER_END);
                                CallBackTrigger?.Invoke("PlayEnded", null);
                                break;
                            }
                            // Trace for LocalRecord: exits 1 to 3 schedule playUrl(url) through
                            // AsyncExecuteWaitForSeconds with 2000. The fourth exit leaves
                            // tryConnectNum at 4, falls through to ErrorReport and STOP, and
                            // resets the count to 0.
                            if (currentPlayType == PlayType.LocalRecord)
                            {
                                tryConnectNum++;
                                if (tryConnectNum <= 3)
                                {
                                    AsyncExecuteHelper.AsyncExecuteWaitForSeconds("重试本地录像播放地址",
                                        () =>
                                        {
                                            // playUrl clears the seek and buffering flags and
                                            // reinitialises the player before playing again.
                                            playUrl(url);
                                            LogHelper.WriteLog(
                                                $"重试本地录像播放地址{tryConnectNum.ToString()}次，地址：{LogHelper.RetEncrptMsg(url)}", LogType.错误日志);
                                        }, 2000);
                                    break;
                                }
                            }
                            else if (PlayType.Cloud == currentPlayType)
                            {
                                // Cloud failures raise CloudReplay and ErrorReport, but this
                                // branch never raises STOP.
                                CallBackTrigger?.Invoke("CloudReplay", null);
                                LogHelper.WriteLog($"播放器播放失败，地址：{LogHelper.RetEncrptMsg(url)}", LogType.错误日志);
                                CallBackTrigger?.Invoke("ErrorReport", new object[] { arg1, playInfo });
                                LogHelper.WriteLog($"播放失败原因为{arg1}", LogType.详细日志);
                                break;
                            }
                            // Reached by SDCard playback on any exit code and by LocalRecord once
                            // its retries run out.
                            CallBackTrigger?.Invoke("ErrorReport", new object[] { arg1, playInfo });

                            LogHelper.WriteLog($"播放失败原因为{arg1}", LogType.详细日志);
                            Console.WriteLine($"播放失败累计，执行PlayEnd，播放下一视频,参数为{arg1}");
                            LogHelper.WriteLog($"播放失败累计，执行PlayEnd，播放下一视频,参数为{arg1}", LogType.详细日志);
                            tryConnectNum = 0;
                            StateType = PlayerStateTypeEnum.UMP_IOCTRL_STOP;
                            PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_STOP);
                            break;
                        case KJUNI_SDCARD_STATUS.KJUNI_SDCARD_CONN_ERROR://SD卡异常
                            LogHelper.WriteLog($"SD卡异常 what: {((KJUNI_RESP_CODE)arg1).ToString()}", LogType.警告日志);
                            // Only 10002 and 40010 raise a state; other codes are just logged.
                            if (10002 == (int)arg1)
                            {
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PLAYER_STATE_TYPE_SDCARD_TOKEN_ERROR);
                            }
                            else if (40010 == (int)arg1)
                            {
                                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PLAYER_STATE_TYPE_SDCARD_DVR_NOT_EXIST);
                            }
                            break;
                        default:
                            break;
                    }
                }
            );

        }
        /// <summary>
        /// FastPlayer派发事件回调
        /// </summary>
        /// <param name="uvpn"></param>
        /// <param name="userdata"></param>
        /// <param name="what"></param>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="strarg1"></param>
        /// <param name="strarg2">参数2</param>
        /// <param name="extra"></param>
        static internal void StaticFastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2, IntPtr extra)
        {
            // Runs through Task.Run and finds the registered player node by the userdata handle.
            // It then invokes the node's FastPlayerEventCallback delegate, which the create
            // methods extended with this class's handler. Nothing happens when no node is
            // registered for that handle.
            Task.Run(() =>
            {
                var id = FastPlayerInstance.instance.GetPlayerByHwnd(userdata);
                var action = id?.FastPlayerEventCallback;
                if (action != null)
                {
                    action(uvpn, userdata, what, arg1, arg2, strarg1, strarg2, extra);
                }
            });
        }

        public void createCloudPlayer(IntPtr handle, int id)
        {
            this.squareNumber = id;
            this.hwnd = handle;
            // The factory is handed to AddPlayer under this handle. The node gets the static
            // dispatcher at construction, and this instance's event and termination handlers are
            // appended to its delegates.
            FastPlayerWrapper.FastPlayerInstance.instance.AddPlayer(handle, () =>
            {
                UnionVideoPlayerNode player = new UnionVideoPlayerNode(handle, StaticFastPlayerEventCallback);
                player.FastPlayerEventCallback = player.FastPlayerEventCallback + FastPlayerEventCallback;
                player.ChildProcessTerminatedCallback = player.ChildProcessTerminatedCallback + ChildProcessTerminated;
                return player;
            });
        }

        //创建可重放SDCard播放器
        public void CreateSDCardPlayer(IntPtr handle, int id, String devicecode, DrareTra.Contracts.PlayerCallBack.NetworkCallback callback)
        {
            this.squareNumber = id;
            this.hwnd = handle;

            FastPlayerWrapper.FastPlayerInstance.instance.AddPlayer(handle, () =>
            {

                // The SD-card player takes the caller's network callback and
                // createSDEventCallback, which adapts its seven-argument events by passing
                // IntPtr.Zero as extra.
                KJuniSDCard player = new KJuniSDCard(devicecode, handle, callback.Invoke, createSDEventCallback);
                player.FastPlayerEventCallback = player.FastPlayerEventCallback + FastPlayerEventCallback;
                player.ChildProcessTerminatedCallback = player.ChildProcessTerminatedCallback + ChildProcessTerminated;
                return player;
            });
        }

        private void createSDEventCallback(IntPtr hwnd, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2)
        {
            FastPlayerEventCallback(hwnd, userdata, what, arg1, arg2, strarg1, strarg2, IntPtr.Zero);
        }

        /// <summary>
        /// 播放器是否打开
        /// </summary>
        /// <returns></returns>
        public bool VideoIsOpen()
        {
            return isOpen;
        }

        /// <summary>
        /// 播放输入的网路资源
        /// </summary>
        /// <param name="url"></param>
        public bool playUrl(string url)
        {
            // Created once and kept stopped, so positions are reported only after PREPARED starts
            // it.
            if (timer == null)
            {
                timer = new System.Timers.Timer(300);
                timer.Elapsed += new ElapsedEventHandler(getCurrnetTime);
                timer.AutoReset = true;
                timer.Stop();
            }

            isSeek = false;
            isBuffered = 0;
            StateType = PlayerStateTypeEnum.PLAYER_STATE_TYPE_STOP;
            this.url = url;

            // With no registered player, only the flags and url have been reset, and false is
            // returned.
            IFastPlayer player = fp.GetPlayerByHwnd(hwnd);
            if (null == player)
            {
                LogHelper.WriteLog("FastPlayer实例不存在！", LogType.警告日志);
                return false;
            }
            try
            {
                if (url.Contains("rtsp"))
                {
                    currentPlayType = PlayType.LocalRecord;
                    player.Action("RecordInit", null);
                }
                else
                {
                    currentPlayType = PlayType.Cloud;
                    player.Action("PlaybackInit", null);
                }

                if (IsDouble)
                {
                    //设置显示比例
                    player.SetScalingMode(2);
                }

                //设置起播时间
                player.Action("Start", Start);

                if (!string.IsNullOrWhiteSpace(Key) && !string.IsNullOrWhiteSpace(Iv))
                {
                    LogHelper.WriteLog("设置云存加密");
                    player.Action("SetKeyIv", new object[] { Key, Iv });
                }

                //播放
                player.Play(url);
                // isOpen is set once Play returns. An exception from the setup or from Play leaves
                // it false, and the method returns false.
                isOpen = true;
            }
            catch (Exception)
            {
                isOpen = false;
            }

            return isOpen;
        }

        /// <summary>
        /// 播放器是否播放中
        /// </summary>
        /// <returns></returns>
        public bool IsPlaying()
        {
            // The lookup is repeated, so a player removed by Dispose yields false rather than a
            // null dereference.
            return isOpen && fp.GetPlayerByHwnd(hwnd) != null && fp.GetPlayerByHwnd(hwnd).IsPlaying();
        }

        /// <summary>
        /// 停止播放视频
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            // A second call, or a call after ChildProcessTerminated, finds isOpen false and
            // returns false without raising STOP.
            if (isOpen)
            {
                LogHelper.WriteLog($"FastPlayer--Stop 标识：{squareNumber.ToString()}");
                timer?.Stop();
                StateType = PlayerStateTypeEnum.UMP_IOCTRL_STOP;
                // Cleared as in ChildProcessTerminated: the player is unregistered below, so the
                // control methods, which test isOpen first, must leave it alone.
                isOpen = false;
                // STOP is raised only after the player has been unregistered.
                Dispose();
                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_STOP);
                LogHelper.WriteLog("该播放器停止播放并界面重置", LogType.详细日志);
                return true;
            }
            return false;
        }

        //主动调用停止播放
        public bool OtherStop()
        {
            // Same steps as Stop.
            if (isOpen)
            {
                LogHelper.WriteLog($"FastPlayer--Stop 标识：{squareNumber.ToString()}");
                timer?.Stop();
                StateType = PlayerStateTypeEnum.UMP_IOCTRL_STOP;
                // Cleared as in ChildProcessTerminated: the player is unregistered below, so the
                // control methods, which test isOpen first, must leave it alone.
                isOpen = false;
                Dispose();
                PlayerStateChanged?.Invoke(PlayerStateTypeEnum.UMP_IOCTRL_STOP);
                LogHelper.WriteLog("该播放器停止播放并界面重置", LogType.详细日志);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 暂停播放视频
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            // The result is isOpen unless an exception occurs; when the player is closed, nothing
            // is called.
            var result = isOpen;
            try
            {
                if (isOpen)
                {
                    int state = fp.GetPlayerByHwnd(hwnd).GetState();
                    // State 32, or state 16 right after videoNextFrame, resumes playback; any
                    // other state pauses it, so repeated calls toggle.
                    if (state == 32 || (state == 16 && isEachFrame))
                    {
                        fp.GetPlayerByHwnd(hwnd).Resume();
                        isEachFrame = false;
                        Console.WriteLine("FastPlayer开始播放");
                        LogHelper.WriteLog("FastPlayer开始播放", LogType.详细日志);
                    }
                    else
                    {
                        fp.GetPlayerByHwnd(hwnd).Pause();
                        Console.WriteLine("FastPlayer暂停播放");
                        LogHelper.WriteLog("FastPlayer暂停播放", LogType.详细日志);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 设置是否静音
        /// </summary>
        /// <param name="status">0否1是</param>
        /// <returns>设置结果</returns>
        public bool setMute(int status)
        {
            if (isOpen)
            {
                // Example: after setVideoVolume(150), setMute(1) sets 0 and setMute(0) sets 150
                // again; volumnSize itself does not change.
                fp.GetPlayerByHwnd(hwnd).SetVolume(status == 1 ? 0 : volumnSize);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取视频总长
        /// </summary>
        /// <returns></returns>
        public long getVideoDuration()
        {
            // -1 signals a closed player; otherwise the player's value is returned as is.
            if (isOpen)
            {
                return fp.GetPlayerByHwnd(hwnd).GetDuration();
            }
            return -1;
        }

        /// <summary>
        /// 获取当前播放的进度
        /// </summary>
        /// <returns></returns>
        public long getVideoTime()
        {
            if (isOpen)
            {
                return fp.GetPlayerByHwnd(hwnd).GetCurrentPosition();
            }
            return -1;
        }

        /// <summary>
        /// 设置当前播放的进度
        /// </summary>
        /// <param name="time">当前播放器进度</param>
        /// <returns></returns>
        public bool setVideoTime(long time)
        {
            if (isOpen)
            {
                // A zero time still returns true, but it performs no seek and leaves isSeek
                // unchanged.
                if (time != 0)
                {
                    isSeek = true;
                    fp.GetPlayerByHwnd(hwnd).Seek(time.ToString());
                    LogHelper.WriteLog("该播放器进度调整", LogType.详细日志);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置当前播放的进度
        /// </summary>
        /// <param name="date">ISO8601时间戳</param>
        /// <returns></returns>
        public bool setVideoTime(string date)
        {
            if (isOpen)
            {
                // Same rule as the numeric overload, with the empty string as the no-seek value.
                if (date != "")
                {
                    isSeek = true;
                    fp.GetPlayerByHwnd(hwnd).Seek(date);
                    LogHelper.WriteLog("该播放器进度调整", LogType.详细日志);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 快进时间设置
        /// </summary>
        /// <param name="time">播放进度</param>
        /// <returns></returns>
        public bool fastForward(long time)
        {
            if (isOpen)
            {
                // The target is computed from the current position: for example, 30000 plus 10000
                // sends "40000". The sum is not bounded.
                long nowTime = fp.GetPlayerByHwnd(hwnd).GetCurrentPosition();
                fp.GetPlayerByHwnd(hwnd).Seek((nowTime + time).ToString());
                return true;
            }
            return false;
        }
        /// <summary>
        /// 快退时间设置
        /// </summary> 
        /// <param name="time">播放进度</param>
        /// <returns></returns>
        public bool fastBackward(long time)
        {
            if (isOpen)
            {
                // Example: 5000 minus 10000 sends "-5000"; no lower bound is applied.
                long nowTime = fp.GetPlayerByHwnd(hwnd).GetCurrentPosition();
                fp.GetPlayerByHwnd(hwnd).Seek((nowTime - time).ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取视频音量
        /// </summary>
        /// <returns></returns>
        public int getVideoVolume()
        {
            if (isOpen)
            {
                // Returns the cached volume, not a value read from the player.
                LogHelper.WriteLog($"获取当前音量为{volumnSize}", LogType.详细日志);
                return volumnSize;
            }
            return -1;
        }

        /// <summary>
        /// 设置视频音量
        /// </summary>
        /// <param name="volumn">音量（0-200）</param>
        /// <returns></returns>
        public bool setVideoVolume(int volumn)
        {
            if (isOpen)
            {
                // Unlike the other forwarders, this uses ?., so a missing player is skipped but
                // volumnSize and the result still change.
                fp.GetPlayerByHwnd(hwnd)?.SetVolume(volumn);
                LogHelper.WriteLog($"设置音量为{volumn}", LogType.详细日志);
                volumnSize = volumn;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 视频截图
        /// </summary>
        /// <param name="path">保存地址(不含文件名)</param>
        /// <param name="name">文件名(不含后缀)</param>
        /// <returns></returns>
        public bool videoTakeSnapShot(string path, string name)
        {
            if (isOpen)
            {
                // The directory is created on demand. The name is joined with a backslash and
                // passed without an extension.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                fp.GetPlayerByHwnd(hwnd).TakeSnapshot(path + "\\" + name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置视频播放框大小
        /// </summary>
        /// <param name="w">宽</param>
        /// <param name="h">高</param>
        /// <returns></returns>
        public bool videoSetSize(int w, int h)
        {
            if (isOpen)
            {
                fp.GetPlayerByHwnd(hwnd).SetWindowSize(w, h);
                LogHelper.WriteLog($"设置视频宽{w}和高{h}", LogType.详细日志);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 视频全屏
        /// </summary>
        /// <param name="isFullScreen">1全屏0非全屏</param>
        /// <returns></returns>
        public bool videoSetFullScreen(int isFullScreen)
        {
            // Only reports isOpen; no player call is made.
            if (isOpen)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置下一帧播放控件
        /// </summary>
        /// <returns></returns>
        public bool videoNextFrame()
        {
            if (isOpen)
            {
                // Setting isEachFrame lets the next Pause resume from the stepping state.
                fp.GetPlayerByHwnd(hwnd).StepPlay();
                int state = fp.GetPlayerByHwnd(hwnd).GetState();
                LogHelper.WriteLog($"播放下一帧时，当前播放器状态{state}", LogType.详细日志);
                isEachFrame = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置当前视频是否录像
        /// </summary>
        /// <param name="path">保存地址(不含文件名)</param>
        /// <param name="name">文件名(不含后缀)</param>
        /// <returns></returns>
        public bool videoToggleRecord(string path, string name)
        {
            if (isOpen)
            {
                // Example: path C:\v and name a give C:\v\a.mp4. Calling again with the same pair
                // stops recording, while a different pair calls StartRecord without StopRecord.
                string filepath = path + "\\" + name + ".mp4";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                if (string.IsNullOrWhiteSpace(recordPath) || !recordPath.Equals(filepath))
                {
                    //开始录像
                    fp.GetPlayerByHwnd(hwnd).StartRecord(filepath);
                    recordPath = filepath;
                    Console.WriteLine("FastPlayer开始录像");
                    LogHelper.WriteLog("FastPlayer开始录像", LogType.详细日志);
                }
                else
                {
                    //停止录像
                    fp.GetPlayerByHwnd(hwnd).StopRecord();
                    recordPath = null;
                    Console.WriteLine("FastPlayer结束录像");
                    LogHelper.WriteLog("FastPlayer结束录像", LogType.详细日志);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置播放器播放速度
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public bool mediaPlayerSetRate(float rate)
        {
            if (isOpen)
            {
                fp.GetPlayerByHwnd(hwnd).SetSpeed(rate);
                LogHelper.WriteLog($"该播放器以{rate}倍速播放", LogType.详细日志);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置宽高比
        /// </summary>
        /// <param name="psz_aspect"></param>
        /// <returns></returns>
        public bool videoSetAspectRatio(string psz_aspect)
        {
            // Like videoSetFullScreen, this only reports isOpen.
            if (isOpen)
            {
                return true;
            }
            return false;
        }
        //裁切视频
        [Obsolete("目前C#版本的dll没有提供对应接口，暂时弃用", true)]
        public void videoFilter(string crop)
        {

        }

        /// <summary>
        /// 播放SD卡地址
        /// </summary>
        /// <param name="date">时间锚点</param>
        /// <param name="devicecode">设备序列号</param>
        /// <returns></returns>
        public bool PlaySDCard(string date, string devicecode)
        {
            // Any playback on this handle is stopped before switching to SD-card mode.
            fp.GetPlayerByHwnd(hwnd)?.Stop();

            currentPlayType = PlayType.SDCard;

            if (timer == null)
            {
                timer = new System.Timers.Timer(300);
                timer.Elapsed += new ElapsedEventHandler(getCurrnetTime);
                timer.AutoReset = true;
                timer.Stop();
            }

            isSeek = false;
            isBuffered = 0;
            StateType = PlayerStateTypeEnum.PLAYER_STATE_TYPE_STOP;

            try
            {
                if (IsDouble)
                {
                    //设置显示比例
                    fp.GetPlayerByHwnd(hwnd)?.SetScalingMode(2);
                }
                //播放
                fp.GetPlayerByHwnd(hwnd)?.Play(date);
                // Play takes the date anchor here instead of an address. With no registered
                // player, the ?. calls do nothing and isOpen still becomes true.
                isOpen = true;
            }
            catch (Exception)
            {
                isOpen = false;
            }
            return isOpen;
        }

        //SD卡历史
        public string GetSDCardList(string date)
        {
            // Returns null when no player is registered for the handle; otherwise it returns the
            // Action result as text.
            return fp.GetPlayerByHwnd(hwnd)?.Action("GetSDList", date).ToString();
        }

        /// <summary>
        /// 获取设备最近30天已录制天数
        /// </summary>
        /// <param name="date">当前日期，格式:2021-10-09</param>
        /// <returns></returns>
        public string GetLastest30Days(string date)
        {
            // Same lookup and null rule as GetSDCardList.
            return fp.GetPlayerByHwnd(hwnd)?.Action("GetLastest30Days", date).ToString();
        }
    }
}
