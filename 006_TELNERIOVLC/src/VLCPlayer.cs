/*
 * Runs one libVLC player per display slot, keyed by an integer slot id in a static table, and
 * queues most native calls on the player's own AsyncExecutor so that calls from other threads
 * reach libVLC one at a time. Getters wait a short time for the queued result and return a
 * fallback value when the wait runs out. libVLC log lines and events arrive on native threads
 * through static callbacks. These copy their data, move to a Task, read the slot id and device
 * code from the '|'-separated context string attached at InitPlayer or playUrl, and look the
 * player up in the table. Known log texts become PlayerStateChanged notifications or timing marks
 * sent through VLCActions.PlayerTime, which come back to OnPlayerTimeStats of the matching slot.
 * InitPlayer has to have run before PlayUrl, because playUrl builds its media on the libVLC
 * instance InitPlayer creates, and a watchdog timer probes the executor for stalls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using DrareTra;
using DrareTra.Enums;
using DrareTra.Helpers;

namespace TELNERIO.VLC
{
    /// <summary>
    /// VLC 视频播放控件
    /// </summary>
    public class VLCPlayer
    {
        /// <summary>
        /// Length, in chars, of the stack buffer the native log callback formats each message into.
        /// The same number is passed to vsnprintf as its byte limit, so a formatted line of at most
        /// 10240 bytes always fits in the buffer.
        /// </summary>
        private const int BUFFER_SIZE = 10240;
        /// <summary>
        /// Maps a slot id to its player. The static callbacks only have the id from the context
        /// string, so this table is their one way back to an instance. InitPlayer overwrites an
        /// existing entry for the same id, so a newer player that reuses an id takes over all
        /// callbacks for it. Dispose removes an entry only while it still points at the disposing
        /// player. All reads and writes lock the dictionary itself.
        /// </summary>
        public static Dictionary<int, VLCPlayer> _vlcPlayerDict = new Dictionary<int, VLCPlayer>();
        /// <summary>
        /// Each player's own flag. It gates memory-error reporting between a play and the next
        /// stop.
        /// </summary>
        public bool isUpdateMemoryError = false;
        private string _device_node = null;
        /// <summary>
        /// Counts "dropping frame" log lines. Any log line that matches none of the recognized
        /// error texts resets it, and so do the late and early picture checks. It only climbs while
        /// drop warnings follow each other with nothing but recognized error lines between them.
        /// </summary>
        private int FrameLostALotTimes = 0;
        /// <summary>
        /// Counts "early picture skipped" messages in batches of 1800. The first message of each
        /// batch records ealyPictureStartTime.
        /// </summary>
        private int ealyPictureTimes = 0;
        /// <summary>
        /// Counts "picture is too late" messages of more than 10000 ms in batches of 10. The first
        /// message of each batch records latePictureStartTime.
        /// </summary>
        private int latePictureTimes = 0;
        private DateTime ealyPictureStartTime;
        private DateTime latePictureStartTime;
        /// <summary>
        /// Once set, later batches of late pictures raise nothing more, and the frame-loss
        /// PlayError is held back. playUrl clears it for each new play.
        /// </summary>
        private bool latePictureReconnect = false;
        /// <summary>
        /// Set when a batch of early pictures has raised ealyPicture. Like the late flag, it also
        /// holds back the frame-loss PlayError until the next playUrl clears it.
        /// </summary>
        private bool earlyPictureReconnect = false;
        /// <summary>
        /// Records whether the delayed aspect-ratio step turned the blur on. The snapshot method
        /// reads it to decide whether to put the blur back after capturing.
        /// </summary>
        private bool gaussianEnable = false;

        /// <summary>
        /// Calls libVLC on the caller's thread, without going through the executor. The adjust
        /// filter is switched off, the blur value is set, and the filter is switched on again. The
        /// snapshot method runs the same calls in the same order. Nothing happens when no player
        /// exists.
        /// </summary>
        private void VideoSetGaussianblur(int value)
        {
            if (_player != null)
            {
                LogHelper.WriteLog(@"VideoSetGaussianblur::::" + value, LogType.Fatal);
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 0);
                _player.libvlc_set_Gaussianblur_Enable(value);
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
            }
        }

        /// <summary>
        /// 初始化播放器句柄和启动参数
        /// </summary>
        /// <param name="handle">窗体句柄</param>
        /// <param name="arg">启动参数</param>
        public void InitPlayer(IntPtr handle, string[] arg, int id)
        {
            // All setup is queued on the executor, so InitPlayer returns before the libVLC
            // instance exists. Work queued afterwards, such as playUrl, relies on _vlc having been
            // set by the time it runs.
            _async_executor.asyncDo(() =>
            {
                this._win_handle = handle;
                _arguments = arg;
                _square_number = id;
                // The callbacks parse this context string by splitting it on '|' and taking the
                // text after ':' in the part that names id and in the part that names DeviceCode.
                libvlc_event_para eventPataMent = new libvlc_event_para();
                eventPataMent.id = _square_number;
                eventPataMent.DeviceCode = _square_number.ToString();
                // libVLC hands this pointer back with every log line of the instance, so it has to
                // stay allocated for as long as logging stays registered.
                IntPtr eventParameterPtr = Marshal.StringToHGlobalAnsi(eventPataMent.ToString());
                // The arguments go into a static field, so the arguments of the most recent
                // InitPlayer are the ones kept for every player.
                _vlc = new LibVlcInstance(_arguments);
                // Logging is registered on a thread-pool task, so it may start before or after the
                // table entry below is added. A log line that arrives before the entry exists
                // finds no player and is only written to the log.
                Task.Run(() =>
                {
                    SafeNativeMethods.libvlc_log_set(_vlc.Pointer, LogCallbackHandle, eventParameterPtr);
                });
                // Callback threads look players up under this same lock, so they never see the
                // table in the middle of a change.
                lock (_vlcPlayerDict)
                {
                    if (_vlcPlayerDict.ContainsKey(id))
                    {
                        _vlcPlayerDict[id] = this;
                    }
                    else
                    {
                        _vlcPlayerDict.Add(id, this);
                    }
                }
            });
        }
        /// <summary>
        /// Shared by every player. The first audio-output or DirectSound failure is logged and
        /// clears this flag, which keeps repeats from other slots out of the log. Each playUrl sets
        /// it back to true.
        /// </summary>
        public static bool IsDirectSoundInitOk = true;
        #region 定义播放器系统消息相关委托

        /// <summary>
        /// 播放状态委托
        /// </summary>
        public event Action<PlayerStateTypeEnum> PlayerStateChanged;

        /// <summary>
        /// 音量改变委托
        /// </summary>
        public event Action<float> VolumeStateChanged;

        /// <summary>
        /// 静音改变委托
        /// </summary>
        public event Action<bool> MuteStateChanged;

        /// <summary>
        /// 播放进度改变委托
        /// </summary>
        public event Action<float> RateStateChanged;

        /// <summary>
        /// 可以回调的委托
        /// </summary>
        public event Action<object, object> CallBackTrigger;

        #endregion


        /// <summary>
        /// Subscribed to the static VLCActions.PlayerTimeHandler, so every subscribed player
        /// receives every mark. The check on frame lets only the player whose slot id matches act
        /// on it. Stored times come from DateTime.Now and not from the time argument, and each
        /// logged span measures from marks that earlier log lines set on this player.
        /// </summary>
        private void OnPlayerTimeStats(int frame, VLCActions.PlayerTimeTypeEnum type, DateTime time, string deviceCodestr)
        {
            if (frame == _square_number)
            {
                switch (type)
                {
                    case VLCActions.PlayerTimeTypeEnum.rtspStartTime:
                        rtspStartTime = DateTime.Now;
                        break;
                    case VLCActions.PlayerTimeTypeEnum.rtspEndTime:
                        rtspEndTime = DateTime.Now;
                        // The span from the RTSP OPTIONS command to the PLAY command, in seconds.
                        // rtspEndTime is kept because the first-frame, VPS, PPS and SPS marks also
                        // measure from it.
                        TimeSpan ts1 = rtspEndTime.Subtract(rtspStartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:sendOptionsCommand to sendPlayCommand:" + ts1.TotalSeconds.ToString(), LogType.Red);
                        break;
                        case VLCActions.PlayerTimeTypeEnum.firstFrameTime:
                            firstFrameTime = DateTime.Now;
                            TimeSpan ts2 = firstFrameTime.Subtract(rtspEndTime);
                            TimeSpan ts3 = firstFrameTime.Subtract(rtspStartTime);
                            TimeSpan ts4 = firstFrameTime.Subtract(logstartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:sendPlayCommand to first i frame:" + ts2.TotalSeconds.ToString() + ",sendOptionsCommand to first i frame: " + ts3.TotalSeconds.ToString() + ",init to first i frame:" + ts4.TotalSeconds.ToString(), LogType.Red);                      
                        break;
                    case VLCActions.PlayerTimeTypeEnum.IFrameArrive:
                        // The player is looked up in the table instead of using this. If another
                        // player has since taken the same slot id, that player gets the
                        // notifications.
                        VLCPlayer myvlc2 = GetVLCPlayer(frame);
                        myvlc2?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.IFrameArrive);

                        // The calling thread is blocked for 400 ms between the IFrameArrive and
                        // Living notifications, so listeners see the two states in that order,
                        // spaced apart.
                        System.Threading.Thread.Sleep(400);
                        myvlc2?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Living);

                        LogHelper.WriteLog("[" + deviceCodestr + "]:RecordIFrameArrive:", LogType.Red);


                        break;
                    case VLCActions.PlayerTimeTypeEnum.vpsFrameTime:

                        DateTime newtime = DateTime.Now;
                        TimeSpan ts22 = newtime.Subtract(firstFrameTime);
                        TimeSpan ts32 = newtime.Subtract(rtspEndTime);
                        TimeSpan ts42 = newtime.Subtract(logstartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:first i frame to VPS arrive:" + ts22.TotalSeconds.ToString() + ",sendOptionsCommand to VPS arrive: " + ts32.TotalSeconds.ToString() + ",init to VPS arrive:" + ts42.TotalSeconds.ToString(), LogType.Red);

                        break;
                    case VLCActions.PlayerTimeTypeEnum.ppsFrameTime:

                        DateTime ppstime = DateTime.Now;
                        TimeSpan ppsts2 = ppstime.Subtract(firstFrameTime);
                        TimeSpan ppsts3 = ppstime.Subtract(rtspEndTime);
                        TimeSpan ppsts4 = ppstime.Subtract(logstartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:first i frame to PPS arrive:" + ppsts2.TotalSeconds.ToString() + ",sendOptionsCommand to PPS arrive: " + ppsts3.TotalSeconds.ToString() + ",init to PPS arrive:" + ppsts4.TotalSeconds.ToString(), LogType.Red);
                        break;
                    case VLCActions.PlayerTimeTypeEnum.spsFrameTime:

                        DateTime spstime = DateTime.Now;
                        TimeSpan spsts2 = spstime.Subtract(firstFrameTime);
                        TimeSpan spsts3 = spstime.Subtract(rtspEndTime);
                        TimeSpan spsts4 = spstime.Subtract(logstartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:first i frame to SPS arrive:" + spsts2.TotalSeconds.ToString() + ",sendOptionsCommand to SPS arrive: " + spsts3.TotalSeconds.ToString() + ",init to SPS arrive:" + spsts4.TotalSeconds.ToString(), LogType.Red);
                        break;
                    case VLCActions.PlayerTimeTypeEnum.logstartTime:
                        logstartTime = DateTime.Now;
                        break;
                    case VLCActions.PlayerTimeTypeEnum.VoutTime:
                        DateTime vouttime = DateTime.Now;
                        TimeSpan voutts4 = vouttime.Subtract(logstartTime);
                        LogHelper.WriteLog("[" + deviceCodestr + "]--------打开播放器到画面输出的耗时::" + voutts4, LogType.Red);
                        break;
                    case VLCActions.PlayerTimeTypeEnum.FrameLostALotTimes:
                        // When the table has no player for the slot, fw is null, the comparison
                        // with "Stop" is true, and the count still goes up.
                        VLCPlayer fw = GetVLCPlayer(frame);
                        if (fw?.m_PlayerState != PlayerStateTypeEnum.Stop.ToString())
                        {
                            FrameLostALotTimes++;
                            // The error is raised on the sixth counted drop, because the test is
                            // greater than 5, and the count then starts again from zero. Example:
                            // six drop lines in a row raise PlayError once, and twelve raise it
                            // twice. It is held back while either picture-reconnect flag is set.
                            if (FrameLostALotTimes > 5 && !latePictureReconnect && !earlyPictureReconnect)
                            {
                                fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayError);
                                LogHelper.WriteLog("[" + deviceCodestr + "]:丢帧过多", LogType.Red);
                                FrameLostALotTimes = 0;
                            }
                        }

                        break;
                    case VLCActions.PlayerTimeTypeEnum.InitFrameLostALotTimes:
                        // Sent by the log callback for every log line outside the recognized error
                        // texts, so unrelated output breaks a run of drop warnings.
                        FrameLostALotTimes = 0;
                        break;
                    case VLCActions.PlayerTimeTypeEnum.statsTimerStop:
                        // Sent when a video output appears. Stopping the one-shot timer here keeps
                        // Wait_I_Frame_Arrive from reporting DecodeError.
                        _check_i_frame_timer.Stop();
                        LogHelper.WriteLog("[" + deviceCodestr + "]--------关闭计时器statsTimerStop::", LogType.Red);
                        break;
                    case VLCActions.PlayerTimeTypeEnum.statsTimerStart:
                        // Sent on the MediaPlayerOpening event. If no video output appears within
                        // the timer's 300 s, the timer reports DecodeError.
                        _check_i_frame_timer.Start();
                        break;
                    case VLCActions.PlayerTimeTypeEnum.stopTimerStop:
                        // Sent from the MediaPlayerStopped event, and finishes the stopping status
                        // that stop() sets.
                        _play_status = VLCActions.MediaStatusEnum.stop;
                        break;
                    case VLCActions.PlayerTimeTypeEnum.earlyPicutre:

                        // A batch runs from its first message to its 1800th. The ealyPicture state
                        // is raised only if those 1800 arrived within 10 minutes, and only once
                        // per play. Example: 1800 messages in 6 minutes raise it. 1800 messages
                        // over 12 minutes are only logged, and the next message starts a new batch
                        // with a fresh start time.
                        if (ealyPictureTimes == 0)
                        {
                            ealyPictureStartTime = DateTime.Now;
                            ealyPictureTimes++;
                        }
                        else
                        {
                            ealyPictureTimes++;
                            if (ealyPictureTimes == 1800)
                            {
                                ealyPictureTimes = 0;
                                DateTime vouttime1 = DateTime.Now;
                                TimeSpan voutts41 = vouttime1.Subtract(ealyPictureStartTime);
                                LogHelper.WriteLog("[" + deviceCodestr + "]:DateTime.Now.Subtract( ealyPictureStartTime)" + voutts41.TotalMinutes.ToString(), LogType.Red);
                                if (voutts41.TotalMinutes <= 10)
                                {
                                    VLCPlayer fw2 = GetVLCPlayer(frame);
                                    // The drop counter is cleared so that frame loss caused by the
                                    // same early pictures does not raise a separate PlayError.
                                    FrameLostALotTimes = 0;
                                    if (!earlyPictureReconnect)
                                    {
                                        earlyPictureReconnect = true;
                                        LogHelper.WriteLog("[" + deviceCodestr + "]:ealyPictureTimes PlayError", LogType.Red);
                                        fw2.m_PlayerState = PlayerStateTypeEnum.ealyPicture.ToString();
                                        fw2?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.ealyPicture);
                                    }
                                }
                            }
                        }

                        break;
                    case VLCActions.PlayerTimeTypeEnum.latePicture:

                        // Only log lines reporting more than 10000 ms missing are sent as
                        // latePicture, because the log callback filters them first.
                        VLCPlayer myvlc1 = GetVLCPlayer(frame);
                        LogHelper.WriteLog("[" + deviceCodestr + "]:latePicture", LogType.Red);
                        FrameLostALotTimes = 0;
                        if (latePictureTimes == 0)
                        {
                            latePictureStartTime = DateTime.Now;
                            latePictureTimes++;
                        }
                        else
                        {
                            latePictureTimes++;


                            // On the tenth message of a batch, latePicuture is raised if all ten
                            // fell within 15 s, and only once per play. Example: ten such lines in
                            // 9 s raise it. Ten lines over 40 s are only logged, and the next line
                            // starts a new batch.
                            if (latePictureTimes == 10)
                            {
                                latePictureTimes = 0;
                                DateTime vouttime1 = DateTime.Now;
                                TimeSpan voutts41 = vouttime1.Subtract(latePictureStartTime);
                                LogHelper.WriteLog("[" + deviceCodestr + "]:DateTime.Now.Subtract(latePictureStartTime)" + voutts41.TotalSeconds.ToString(), LogType.Red);
                                if (voutts41.TotalSeconds <= 15)
                                {
                                    FrameLostALotTimes = 0;
                                    if (!latePictureReconnect)
                                    {
                                        latePictureReconnect = true;
                                        LogHelper.WriteLog("[" + deviceCodestr + "]:latePictureTimes PlayError", LogType.Red);
                                        myvlc1.m_PlayerState = PlayerStateTypeEnum.latePicuture.ToString();
                                        myvlc1?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.latePicuture);
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// The time marks set by the log callback: the VLC banner line, the RTSP OPTIONS and PLAY
        /// commands, and the first I-frame. Until its mark arrives, a field keeps its previous
        /// value, or default(DateTime) on a fresh player.
        /// </summary>
        private DateTime logstartTime;
        private DateTime rtspStartTime;
        private DateTime rtspEndTime;
        private DateTime firstFrameTime;

        /// <summary>
        /// 播放状态
        /// </summary>
        private VLCActions.MediaStatusEnum _play_status;

        /// <summary>
        /// The current player and media, recreated by each playUrl. They are disposed and set to
        /// null by stop() inside queued work. Code that reads them outside the executor can see
        /// them change between two calls.
        /// </summary>
        private LibVlcPlayer _player;
        private LibVlcMedia _media;
        /// <summary>
        /// The libVLC instance. InitPlayer creates it, every media is built on it, and
        /// ReleaseInstance disposes it during Dispose.
        /// </summary>
        private LibVlcInstance _vlc;
        private IntPtr _win_handle;
        /// <summary>
        /// Static, so each InitPlayer replaces the arguments for all players.
        /// </summary>
        private static string[] _arguments = null;
        /// <summary>
        /// The name of the last state this code assigned. When the MediaPlayerStopped event
        /// arrives, a value of Stop or urlPlayError means no Reconnect is raised. Playing, and any
        /// error state, does lead to a Reconnect.
        /// </summary>
        private string m_PlayerState;
        /// <summary>
        /// A one-shot timer. Opening starts it, and a video output or stop() ends it. If it runs
        /// out, Wait_I_Frame_Arrive reports DecodeError.
        /// </summary>
        private System.Timers.Timer _check_i_frame_timer = new System.Timers.Timer();
        /// <summary>
        /// The serial queue that runs the libVLC work of this player. asyncDo queues without
        /// waiting. waitAsyncDo waits up to the given time and otherwise returns the fallback
        /// value.
        /// </summary>
        AsyncExecutor _async_executor = new AsyncExecutor();
        /// <summary>
        /// The blur strength set through VideoGaussianblur. It is applied by the delayed
        /// aspect-ratio step and put back after a snapshot.
        /// </summary>
        private int _gaussianblur = 1;
        /// <summary>The context string of the playing media's events, freed by stop.</summary>
        private IntPtr _event_parameter_ptr = IntPtr.Zero;
        /// <summary>
        /// -2 until InitPlayer sets the slot id. The id is the table key and appears in the
        /// player's log prefixes.
        /// </summary>
        private int _square_number = -2;
        /// <summary>
        /// The watchdog: it probes the executor every _deadLockIntervalMs and gives up on a probe
        /// after _deadLockTimeoutMs.
        /// </summary>
        private System.Timers.Timer _deadLockChecker = new System.Timers.Timer();
        private static readonly int _deadLockTimeoutMs = 30000;
        private static readonly int _deadLockIntervalMs = 10000;
        /// <summary>
        /// How long, in ms, the getters wait for their queued work before returning their fallback
        /// value.
        /// </summary>
        private static readonly int Async_Execute_Timeout_Ms = 100;

        #region 公共函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public VLCPlayer()
        {
            // The executor starts before any timer or public call can queue work on it.
            _async_executor.start(_deadLockTimeoutMs);         
            // 300 * 1000 ms is 5 minutes. With AutoReset false, the timer fires at most once for
            // each Start.
            _check_i_frame_timer.Interval = 300 * 1000;
            _check_i_frame_timer.AutoReset = false;
            _check_i_frame_timer.Elapsed += Wait_I_Frame_Arrive;

            // The watchdog is enabled here, so it runs from construction on, even before
            // InitPlayer.
            _deadLockChecker.AutoReset = true;
            _deadLockChecker.Interval = _deadLockIntervalMs;
            _deadLockChecker.Elapsed += CheckDealockElapsed;
            _deadLockChecker.Enabled = true;
        }

        /// <summary>
        /// Every 10 s, a no-op is queued on the executor. If the executor does not run it within 30
        /// s, a deadlock is assumed: the watchdog turns itself off and raises CustomState. The
        /// method is async void, so the catch here is the only thing that stops its exceptions from
        /// reaching the timer thread.
        /// </summary>
        private async void CheckDealockElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Cancelling this token only ends the delay task. A probe that is still waiting on
                // the executor is left to finish on its own.
                var cts = new CancellationTokenSource();
                var timeoutTask = Task.Delay(_deadLockTimeoutMs, cts.Token);
                var checkTask = Task.Run(() =>
                {
                    // The no-op waits up to the same 30 s and gives false when the executor has not
                    // run it by then.
                    return _async_executor.waitAsyncDo(() => true, false, _deadLockTimeoutMs);
                });
                var completed = await Task.WhenAny(checkTask, timeoutTask);
                // The Result is read only when the probe task is the one that finished, so reading
                // it does not block.
                if (completed == timeoutTask || !checkTask.Result)
                {
                    cts.Cancel();
                    LogHelper.WriteLog("可能已经发生死锁.", LogType.Fatal);
                    // Nothing in this method turns the watchdog back on, so a player reports
                    // CustomState at most once.
                    _deadLockChecker.Enabled = false;
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.CustomState);
                }
            }
            catch (Exception)
            {
            }           
        }

        public void Dispose()
        {
            // The player, its media and the libvlc instance go before the executor stops, so no
            // libvlc thread outlives the player.
            _async_executor.waitAsyncDo(() => stop() && ReleaseInstance(), false, _deadLockTimeoutMs);
            _async_executor.stop();
            // The watchdog and the first-frame timer end, and the player leaves the shared event
            // and table, so nothing probes or reaches a disposed player.
            _deadLockChecker.Dispose();
            _check_i_frame_timer.Dispose();
            VLCActions.PlayerTimeHandler -= OnPlayerTimeStats;
            lock (_vlcPlayerDict)
            {
                // The entry is removed only if it still belongs to this player, so an id that a
                // newer player has taken over stays registered.
                if (GetVLCPlayer(_square_number) == this)
                {
                    _vlcPlayerDict.Remove(_square_number);
                }
            }
        }

        /// <summary>
        /// Returns true so it can be chained after stop() in Dispose's single queued call.
        /// </summary>
        private bool ReleaseInstance()
        {
            _vlc?.Dipose();
            return true;
        }

        /// <summary>
        /// 判断视频是否打开
        /// </summary>
        /// <returns>true:media != null && player != null</returns>
        public bool VideoIsOpen()
        {
            // Reads the fields straight from the caller's thread and does not queue anything, so
            // the answer can be out of date while queued work is changing them.
            return _media != null && _player != null;
        }

        /// <summary>
        /// 播放网络视频
        /// </summary>
        /// <param name="url">视频地址</param>
        /// <returns></returns>
        public bool PlayUrl(string url)
        {
            return playUrl(url);
        }

        /// <summary>
        /// This queues the whole open sequence and returns true straight away. Success or failure
        /// is reported later through PlayerStateChanged, not through the return value. An
        /// exception inside the queued work is logged and reported as urlPlayError.
        /// </summary>
        private bool playUrl(string url)
        {
            _async_executor.asyncDo(() =>
            {
                // The previous player, media and context string are released before new ones are
                // made. Two plays in a row therefore never share native objects.
                stop();
                try
                {
                    // Memory errors are reported for this play from here on. stop() or a
                    // MediaPlayerStopped event turns reporting off again.
                    isUpdateMemoryError = true;
                    IsDirectSoundInitOk = true;
                    // A zero window handle is only logged, and playback still goes ahead.
                    if (_win_handle == IntPtr.Zero)
                    {
                        LogHelper.WriteLog("[" + _square_number.ToString() + "]:playUrl出现无效句柄，可能导致VLC弹窗", LogType.Fatal);
                    }

                    // Removing and then adding the handler keeps exactly one subscription, however
                    // many times playUrl runs.
                    VLCActions.PlayerTimeHandler -= OnPlayerTimeStats;
                    VLCActions.PlayerTimeHandler += OnPlayerTimeStats;
                    libvlc_event_para eventPataMent = new libvlc_event_para();
                    eventPataMent.id = _square_number;
                    // A URL containing "rtsp" is tagged with the slot id as its device code.
                    // Anything else is tagged "playback", so log prefixes show which kind of
                    // stream it is.
                    if (url.Contains("rtsp"))
                    {
                        eventPataMent.DeviceCode = _square_number.ToString();
                    }
                    else
                    {
                        eventPataMent.DeviceCode = "playback";
                    }
                   
                    // A new unmanaged context string is allocated on every play; stop frees it once
                    // the media and player that pass it back are gone.
                    IntPtr eventParameterPtr = _event_parameter_ptr = Marshal.StringToHGlobalAnsi(eventPataMent.ToString());
                    LogHelper.WriteLog("[" + _square_number.ToString() + "]:playUrl：" + LogHelper.RetEncrptMsg(url), LogType.Red);
                    // Both reconnect flags are cleared, so the new play can raise latePicuture and
                    // ealyPicture again.
                    _play_status = VLCActions.MediaStatusEnum.play;
                    latePictureReconnect = false;
                    earlyPictureReconnect = false;
                    //字符串转换指针
                    IntPtr intPtr = IntPtr.Zero;
                    // Gives a null-terminated UTF-8 copy of the URL. For a null or empty URL it
                    // returns IntPtr.Zero, which leads to the exception below and so to
                    // urlPlayError.
                    intPtr = _StrToIntPtr(url);
                    if (IntPtr.Zero == intPtr)
                    {
                        throw new Exception("url解码失败!");
                    }
                    // Uses the instance from InitPlayer. If InitPlayer has not run, _vlc is null,
                    // the exception is caught below, and urlPlayError is reported.
                    _media = new LibVlcMedia(_vlc.Pointer, LibVlcMedia.MediaType.Net, intPtr);
                    // libVLC keeps its own copy of the location.
                    Marshal.FreeHGlobal(intPtr);
                    // The decoder option comes from IsHardDecoderFromConfigSetting, which reads
                    // the INI file on every play.
                    _media.libvlc_media_add_option(IsHardDecoderFromConfigSetting());
                    // The same context pointer is attached to media events and to player events,
                    // so both kinds of event find this slot.
                    _media.libvlc_event_attach(EventCallbackHandle, eventParameterPtr);
               
                    _player = new LibVlcPlayer(_media.Pointer);
                    // The window handle is narrowed to int before it is passed to libVLC.
                    _player.libvlc_media_player_set_hwnd((int)_win_handle);//句柄转换
                    SafeNativeMethods.libvlc_audio_output_set(_player.Pointer, "directsound");
                    _player.libvlc_event_attach(EventCallbackHandle, eventParameterPtr);
                    LogHelper.WriteLog("[" + _square_number.ToString() + "]SafeNativeMethods.libvlc_media_player_play :Thread.id" + Thread.CurrentThread.ManagedThreadId.ToString() + "ProcessId" + Process.GetCurrentProcess().Id.ToString(), LogType.Red);
                    // libVLC returns 0 when playback starts. Any other value throws and ends up as
                    // urlPlayError.
                    if (0 != _player.libvlc_media_player_play())
                    {
                        throw new ArgumentException("媒体播放失败!");
                    }

                    // Every play starts with an 18:9 aspect ratio. VideoSetAspectRatio replaces it
                    // later.
                    string aspect = "18:9";
                    _player.libvlc_video_set_aspect_ratio(StringHelper.ToUtf8(aspect));
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("[" + _square_number.ToString() + "]:playUrl失败：" + e.Message, LogType.Red);
                    // Setting urlPlayError here keeps a later Stopped or EncounteredError event
                    // from adding Reconnect or reconnectPlayError for the same failure.
                    m_PlayerState = PlayerStateTypeEnum.urlPlayError.ToString();
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.urlPlayError);
                }

                return;
            });
            // Returns true before the queued work has run, whatever the outcome.
            return true;
        }


        /// <summary>
        /// 播放本地视频
        /// </summary>
        /// <param name="path">视频路径</param>
        /// <returns></returns>
        public bool PlayLocalVideo(string path)
        {
            return _media != null && _player != null;
        }

        /// <summary>
        /// 是否正在播放
        /// </summary>
        /// <returns></returns>
        public bool IsPlaying()
        {
            return isPlaying();
        }

        private bool isPlaying()
        {
            // Gives false when no player exists and when the executor does not answer within 100
            // ms.
            return _async_executor.waitAsyncDo(() =>
            {
                return(_player != null ? _player.libvlc_media_player_is_playing() : false);
            }, false, Async_Execute_Timeout_Ms);                 
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            // Queued, so the player is still running when Stop returns. The real teardown is in
            // stop().
            _async_executor.asyncDo(() =>
            {
                stop();
            });
            return true;
        }

        /// <summary>
        /// Runs only on the executor thread, from queued work or from Dispose. The blur and adjust
        /// filters are switched off before the player stops. The media and player are disposed, and
        /// both fields are set to null so the null checks elsewhere see the player as gone. Calling
        /// it with nothing open is harmless, because every call goes through ?. and
        /// Marshal.FreeHGlobal ignores IntPtr.Zero.
        /// </summary>
        private bool stop()
        {
            LogHelper.WriteLog($@"VLCPlayer::stop：{_square_number}", LogType.Trace);
            // The first-frame timer is stopped first, so a stop that was asked for never reports
            // DecodeError.
            _check_i_frame_timer.Stop();
            _play_status = VLCActions.MediaStatusEnum.stopping;
            // An asked-for stop, so the Stopped event that follows asks for no reconnect.
            m_PlayerState = PlayerStateTypeEnum.Stop.ToString();
            isUpdateMemoryError = false;
            _player?.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 0);
            _player?.libvlc_set_Gaussianblur_Enable(0);
            _player?.libvlc_media_player_stop();
            _media?.Dispose();
            _player?.Dispose(); 
            _media = null;
            _player = null;
            Marshal.FreeHGlobal(_event_parameter_ptr);
            _event_parameter_ptr = IntPtr.Zero;
            return true;
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            return pause();
        }

        private bool pause()
        {
            // The status is set to pause even when the media cannot pause.
            // libvlc_media_player_pause switches pause on and off, so calling it on a paused
            // player resumes playback.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _play_status = VLCActions.MediaStatusEnum.pause;
                    LogHelper.WriteLog(@"暂停播放", LogType.Red);
                    LogHelper.WriteLog(@"暂停播放", LogType.Verbose);
                    if (_player.libvlc_media_player_can_pause())
                    {
                        _player.libvlc_media_player_pause();
                    }
                }
            });
            return true;
        }

        /// <summary>
        /// 据status值设置是否静音
        /// </summary>
        /// <param name="status">
        /// '0'代表取消静音，'1'代表静音
        /// </param>
        public void SetMute(int status)
        {
            setMute(status);
        }

        private void setMute(int status)
        {
            // The status value goes to libVLC unchanged.
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_audio_set_mute(status);
            });
        }

        /// <summary>
        /// 获取静音状态
        /// </summary>
        /// <returns></returns>
        public int GetMute()
        {
            return getMute();
        }

        private int getMute()
        {
            // Returns 0 when the executor does not answer within 100 ms, which reads the same as
            // not muted.
            return _async_executor.waitAsyncDo(() =>
            {
                return _player.libvlc_audio_get_mute();
            }, 0, Async_Execute_Timeout_Ms);
         
        }

        /// <summary>
        /// 切换静音状态
        /// </summary>
        public void ToggleMute()
        {
            toggleMute();
        }

        private void toggleMute()
        {
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_audio_toggle_mute();
            });
        }

       /// <summary>
       /// 获取视频长度
       /// </summary>
       /// <returns></returns>
        public long GetVideoDuration()
        {
            return getVideoDuration();
        }

        private long getVideoDuration()
        {
            // The media is parsed and its duration read in ms inside the same queued step. Without
            // media the result is -1. If parsing takes longer than the 100 ms wait, the caller
            // also gets -1.
            return _async_executor.waitAsyncDo(() =>
            {
                if (_media != null)
                {
                    _media.libvlc_media_parse();
                    return _media.libvlc_media_get_duration();
                }
                return -1;
            }, -1, Async_Execute_Timeout_Ms);
        }

        /// <summary>
        /// 获得当前时间
        /// </summary>
        /// <returns></returns>
        public long GetVideoTime()
        {
            return getVideoTime();
        }

        private long getVideoTime()
        {
            // Current playback time in ms, or -1 without a player or on timeout.
            return _async_executor.waitAsyncDo(() =>
            {
                return (_player != null ? _player.libvlc_media_player_get_time() : -1);
            }, -1, Async_Execute_Timeout_Ms);
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="time">
        /// 播放进度
        /// </param>
        /// <returns></returns>
        public bool SetVideoTime(long time)
        {
            return setVideoTime(time);
        }

        private bool setVideoTime(long time)
        {
            // The time is in ms. The request is silently dropped when no player exists at the time
            // it runs.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_media_player_set_time(time);
                }
            });
            return true;
        }

        /// <summary>
        /// 设置快进
        /// </summary>
        /// <param name="time">
        /// 快进值
        /// </param>
        /// <returns></returns>
        public bool FastForward(long time)
        {
            return fastForward(time);
        }

        private bool fastForward(long time)
        {
            // The current time is read and the new time written in one queued step, so no other
            // queued call can run between them. Example: at 30000 ms, FastForward(5000) seeks to
            // 35000 ms.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    long curTime = _player.libvlc_media_player_get_time();
                    _player.libvlc_media_player_set_time(curTime + time);
                }
            });
            return true;
        }

        /// <summary>
        /// 设置快退
        /// </summary>
        /// <param name="time">
        /// 快退时间
        /// </param>
        /// <returns></returns>
        public bool FastBackward(long time)
        {
            return fastBackward(time);
        }

        private bool fastBackward(long time)
        {
            // Same pattern as fast forward, with the offset taken away. Example: at 30000 ms,
            // FastBackward(5000) seeks to 25000 ms.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    long curTime = _player.libvlc_media_player_get_time();
                    _player.libvlc_media_player_set_time(curTime - time);
                }
            });
            return true;
        }

        /// <summary>
        /// 获取音量
        /// </summary>
        /// <returns></returns>
        public int GetVideoVolume()
        {
            return getVideoVolume();
        }

        private int getVideoVolume()
        {
            // Returns 0 when no player exists or the wait runs out.
            return _async_executor.waitAsyncDo(() =>
            {
                return (_player != null ? _player.libvlc_audio_get_volume() : 0);
            }, 0, Async_Execute_Timeout_Ms);
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        /// <param name="volumn">
        /// 值越小音量越大
        /// </param>
        public void SetVideoVolume(int volumn)
        {
            setVideoVolume(volumn);
        }

        private void setVideoVolume(int volumn)
        {
            // Queued, and skipped when no player exists at the time it runs. The value goes to
            // libVLC as given.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_audio_set_volume(volumn);
                }
            });
        }

        /// <summary>
        /// 判断是否可以播放
        /// </summary>
        /// <returns></returns>
        public int VideoCanPlay()
        {
            return videoCanPlay();
        }

        private int videoCanPlay()
        {
            // Returns -1 when no player exists or the wait runs out.
            return _async_executor.waitAsyncDo(() =>
            {
                return (_player != null ? _player.libvlc_media_player_will_play() : -1);
            }, -1, Async_Execute_Timeout_Ms);

        }

        /// <summary>
        /// 判断媒体的当前状态
        /// </summary>
        /// <returns></returns>
        public libvlc_state_t MediaGetState()
        {
            return mediaGetState();
        }

        /// <summary>
        /// 判断媒体的当前状态
        /// </summary>
        private libvlc_state_t mediaGetState()
        {
            // A missing media and a timed-out wait both come back as ERROR, so callers cannot tell
            // them from a real error state.
            return _async_executor.waitAsyncDo(() =>
            {
                return (_media != null ? _media.libvlc_media_get_state() : libvlc_state_t.ERROR);
            }, libvlc_state_t.ERROR, Async_Execute_Timeout_Ms);
        }

        /// <summary>
        /// 视频截屏
        /// </summary>
        /// <param name="path">保存路径</param>
        /// <param name="name">保存文件名</param>
        /// <returns></returns>
        public bool VideoTakeSnapShot(string path, string name)
        {
            return videoTakeSnapShot(path, name);
        }

        private bool videoTakeSnapShot(string path, string name)
        {
            // The first queued step switches blur and adjust off, so the snapshot is taken without
            // those filters. It is queued before the capture step and therefore runs first.
            _async_executor.asyncDo(()=>
            {
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 0);
                _player.libvlc_set_Gaussianblur_Enable(0);
            });
            // The caller waits at most 1000 ms, while the retry loop inside may run for up to 5 s.
            // If the wait ends first, the caller gets false even if a later attempt succeeds.
            return _async_executor.waitAsyncDo(() =>
                {
                    bool snapshotSuccess = false;
                    if (_player != null)
                    {
                        try
                        {
                            DateTime startTime = DateTime.Now;
                            // Attempts run back to back with no pause between them, until one
                            // succeeds or more than 5 s have passed since the first.
                            while (!snapshotSuccess)
                            {
                                snapshotSuccess = TakeSnapShot(path, name);
                                if (snapshotSuccess) break;
                                if (DateTime.Now.Subtract(startTime).TotalSeconds > 5) break;
                            }

                            // The blur comes back only if the aspect-ratio step had turned it on.
                            // The adjust filter is switched on again in either case.
                            if (gaussianEnable)
                            {
                                _player.libvlc_set_Gaussianblur_Enable(_gaussianblur);
                            }
                            _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
                        }
                        catch (Exception e)
                        {
                            LogHelper.WriteLog(@"_TakeSnapShot exception " + e.ToString(), LogType.Fatal);
                            // After an exception, one more attempt is made and its result
                            // returned. The blur and adjust filters stay as the first step left
                            // them.
                            snapshotSuccess = TakeSnapShot(path, name);
                        }
                        return snapshotSuccess;
                    }
                    return false;
                }, false, 1000);
        }

        public void VideoGaussianblur(int value)
        {
            // Only stores the value. It takes effect at the next delayed aspect-ratio step or when
            // a snapshot restores the blur.
            _async_executor.asyncDo(() =>
            {
                _gaussianblur = value;
                LogHelper.WriteLog(@"VideoGaussianblur exception " + value.ToString(), LogType.Fatal);
            });
        }

        /// <summary>
        /// 视频全屏
        /// </summary>
        /// <param name="isFullScreen"></param>
        /// <returns></returns>
        public bool VideoSetFullScreen(int isFullScreen)
        {
            return videoSetFullScreen(isFullScreen);
        }

        private bool videoSetFullScreen(int isFullScreen)
        {
            // The value goes to libVLC unchanged. Returns true before it is applied.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_set_fullscreen(isFullScreen);
                }
            });         
            return true;
        }


        /// <summary>
        /// 跳到下一帧
        /// </summary>
        /// <returns></returns>
        public bool VideoNextFrame()
        {
            return videoNextFrame();
        }

        private bool videoNextFrame()
        {
            // Queued, and skipped without a player. Returns true before the frame step runs.
            _async_executor.asyncDo(() =>
            {             
                if (_player != null)
                {
                    _player.libvlc_media_player_next_frame();
                }
            });       
            return true;
        }

        /// <summary>
        /// 视频录像开关
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool VideoToggleRecord(string path, string name)
        {
            return videoToggleRecord(path, name);
        }

        private bool videoToggleRecord(string path, string name)
        {
            // The target directory is created when it is missing. A return value of 0 from libVLC
            // means success. Without a player, or when the 100 ms wait runs out, the result is
            // false.
            return _async_executor.waitAsyncDo(() =>
            {
                bool recordsuccess;
                if (_player != null)
                {
                    try
                    {
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        recordsuccess = _player.libvlc_video_toggle_record(StringHelper.ToUtf8(path), StringHelper.ToUtf8(name)) == 0 ? true : false;
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog(@"录像异常：" + e.ToString(), LogType.Trace);
                        recordsuccess = false;
                    }
                }
                else
                {
                    return false;
                }
                return recordsuccess;
            }, false, Async_Execute_Timeout_Ms);
        }   

        /// <summary>
        /// 设置字幕到画面
        /// </summary>
        /// <param name="name">文本名称</param>
        /// <returns></returns>
        public bool videoSetMarqueeText(string name, int position, int size)
        {
            // The marquee is enabled first, then its text, colour, position, opacity, 20 px
            // offsets, size and refresh are set. Any exception inside is swallowed, and the method
            // returns true before any of it runs.
            _async_executor.asyncDo(() =>
            {
                try
                {
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Enable, 1);
                    _player.libvlc_video_set_marquee_string(libvlc_video_marquee_option_t.libvlc_marquee_Text, System.Text.UTF8Encoding.UTF8.GetBytes(name));
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Color, 0xffffff);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Position, position);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Opacity, 255);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_X, 20);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Y, 20);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Size, size);
                    _player.libvlc_video_set_marquee_int(libvlc_video_marquee_option_t.libvlc_marquee_Refresh, 10);
                    Console.WriteLine("设置字幕完成！" + name);
                }
                catch (Exception)
                {
                }
            });
            return true;
        }

        /// <summary>
        /// 设置logo到画面，png格式
        /// </summary>
        /// <returns></returns>
        public bool videoSetLogo(string name, int position)
        {
            // The logo file path is passed as UTF-8 bytes, drawn at full opacity with no offset at
            // the given position. Skipped when no player exists.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_video_set_logo_int(libvlc_video_logo_option_t.libvlc_logo_enable, 1);
                    byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes(name);
                    _player.libvlc_video_set_logo_string(libvlc_video_logo_option_t.libvlc_logo_file, data);
                    _player.libvlc_video_set_logo_int(libvlc_video_logo_option_t.libvlc_logo_position, position);
                    _player.libvlc_video_set_logo_int(libvlc_video_logo_option_t.libvlc_logo_opacity, 255);
                    _player.libvlc_video_set_logo_int(libvlc_video_logo_option_t.libvlc_logo_x, 0);
                    _player.libvlc_video_set_logo_int(libvlc_video_logo_option_t.libvlc_logo_y, 0);
                    Console.WriteLine("设置LOGO完成！" + name);
                }
            });
            return true;
        }

        /// <summary>
        /// 设置视频的正方区域 
        /// 2017/9/25
        /// 分屏情况下调用画面显示可能会出现错误
        /// </summary>
        /// <param name="length">长</param>
        /// <param name="width">宽</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <returns></returns>
        public bool videoSetCropGeometry(long length, long width, long x, long y)
        {
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    // Builds libVLC's "WxH+X+Y" crop text. Example: 640, 360, 10, 20 becomes
                    // "640x360+10+20".
                    string cropValue = length.ToString() + "x" + width.ToString() + "+" + x.ToString() + "+" + y.ToString();
                    LogHelper.WriteLog(cropValue, LogType.Red);
                    _player.libvlc_video_set_crop_geometry(StringHelper.ToUtf8(cropValue));
                }
            });
            return true;
        }

        /// <summary>
        /// Runs ffmpeg on the caller's thread and blocks until it exits. It does not use the
        /// executor and does not touch the player. Any exception, such as ffmpeg not being found,
        /// is only written to the console.
        /// </summary>
        public void ConvertVideo(string ipf, string opf)
        {
            string inputPath = ipf;
            string outputPath = opf;

            //实例化并启动进程  
            Process LLBZ = new Process();
            try
            {
                LLBZ.StartInfo.UseShellExecute = false; //必须禁用操作系统外壳程序
                LLBZ.StartInfo.FileName = "ffmpeg"; //待执行的请求名（不一样的进程，FileName属性值也不同）
                //-i代表输入文件，其后为输出文件
                LLBZ.StartInfo.Arguments = "-i \"" + inputPath + "\" \"" + outputPath + "\"";
                LLBZ.StartInfo.CreateNoWindow = true; //是否在新窗口中启动进程(True为不在新窗口中启动新窗口)
                LLBZ.StartInfo.RedirectStandardOutput = true; //是否重定向Standard输出
                LLBZ.StartInfo.RedirectStandardInput = true; //是否重定向Standard输入
                LLBZ.Start();

                // Closing standard input gives the process end-of-input for anything it tries to
                // read.
                LLBZ.StandardInput.Close();

                var output = LLBZ.StandardOutput;
                LLBZ.WaitForExit();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 设置视频的宽高比
        /// 
        /// 分屏情况下调用画面显示可能会出现错误
        /// 
        /// </summary>
        /// <returns></returns>
        public bool VideoSetAspectRatio(string psz_aspect)
        {
            return videoSetAspectRatio(psz_aspect);
        }

        private bool videoSetAspectRatio(string psz_aspect)
        {
            // The first queued step applies the ratio. The second, handed to AsyncExecuteHelper
            // with 1500 and then queued again, decides the blur from the video size the player
            // reports at that later point.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    // "32:9" is applied only when the source itself is more than three times wider
                    // than it is tall, for example 3840x1080.
                    if(psz_aspect == "32:9")
                    {
                        LogHelper.WriteLog("videoSetAspectRatio1:psz_aspect:" + psz_aspect.ToString(), LogType.Red);
                        var sizenew = PlayerVideoGetSize();
                        if(sizenew.height != 0 && (double)sizenew.width/sizenew.height > 3)
                        {
                            _player.libvlc_video_set_aspect_ratio(StringHelper.ToUtf8(psz_aspect));
                        }
                    }
                    else
                    {
                        _player.libvlc_video_set_aspect_ratio(StringHelper.ToUtf8(psz_aspect));
                    }                
                    LogHelper.WriteLog("videoSetAspectRatio0:psz_aspect:" + psz_aspect.ToString(), LogType.Red);
                }
            });
            AsyncExecuteHelper.AsyncExecuteWaitForSeconds("设置滤镜", () =>
            {
                _async_executor.asyncDo(() =>
                {
                    if (_player != null)
                    {
                        // The ratio is split at the first ':'. A string without ':', such as the
                        // empty default, counts as 0:0.
                        string ratio = psz_aspect.Contains(":") ? psz_aspect : "0:0";
                        // The two parts around the first ':' become width and height. Example:
                        // "4:3" gives "4" and "3", and the default "0:0" gives two zeros.
                        string aspecttmp1 = ratio.Substring(0, ratio.IndexOf(":"));
                        string aspecttmp2 = ratio.Substring(ratio.IndexOf(":") + 1, ratio.Length - (ratio.IndexOf(":") + 1));
                        var size = PlayerVideoGetSize();

                        LogHelper.WriteLog("videoSetAspectRatio0:" + size.width.ToString() + "height:" + size.height.ToString() + " width:" + aspecttmp1.ToString() + " height:" + aspecttmp2.ToString(), LogType.Red);

                        // The blur turns on when the source is at least 1920x1080 and both ratio
                        // numbers are non-zero and within 705 and 435. Example: a 1920x1080 source
                        // with "16:9" qualifies, since 16 ≤ 705 and 9 ≤ 435, so _gaussianblur is
                        // applied. The same source with "0:0" does not.
                        if (size.width >= 1920 && size.height >= 1080 && Convert.ToInt32(aspecttmp1) <= 705 && Convert.ToInt32(aspecttmp2) <= 435 && Convert.ToInt32(aspecttmp1) != 0 && Convert.ToInt32(aspecttmp2) != 0)
                        {
                            //设置模糊
                            LogHelper.WriteLog("videoSetAspectRatio1"+ _gaussianblur.ToString(), LogType.Red);
                            gaussianEnable = true;
                            _player.libvlc_set_Gaussianblur_Enable(_gaussianblur);
                            return;
                        }

                        // Every other case switches the blur off and clears gaussianEnable,
                        // whether or not the player is playing.
                        if (!_player.libvlc_media_player_is_playing() || ((Convert.ToInt32(aspecttmp1) == 0) && (Convert.ToInt32(aspecttmp2) == 0)))
                        {
                            LogHelper.WriteLog("videoSetAspectRatio2", LogType.Red);
                            gaussianEnable = false;
                            _player.libvlc_set_Gaussianblur_Enable(0);
                        }
                        else
                        {
                            LogHelper.WriteLog("videoSetAspectRatio3", LogType.Red);
                            gaussianEnable = false;
                            _player.libvlc_set_Gaussianblur_Enable(0);
                        }
                    }
                });
            }, 1500);
            return true;
        }

        /// <summary>
        /// 设置倍速
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public bool MediaPlayerSetRate(float rate)
        {
            return mediaPlayerSetRate(rate);
        }

        private bool mediaPlayerSetRate(float rate)
        {
            // The rate goes to libVLC as given. Skipped without a player, and returns true before
            // it runs.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_media_player_set_rate(rate);
                }
            });
            return true;
        }


        /// <summary>
        /// 获取视频文件的视频宽高
        /// </summary>
        /// <returns></returns>
        public mediaSize MediaSize()
        {
            return mediaGetSize();
        }

        private mediaSize mediaGetSize()
        {
            // A size of 0x0 is returned when no player exists or the 100 ms wait runs out.
            var media_size_default = default(mediaSize);
            media_size_default.width = default(uint);
            media_size_default.height = default(uint);
            return _async_executor.waitAsyncDo(() =>
            {
                return (_player != null) ? PlayerVideoGetSize() : media_size_default;
            }, media_size_default, Async_Execute_Timeout_Ms);
        }
        #endregion

        #region 比较陌生的集中函数。。。为什么需要得知

        /// <summary>
        /// 增加VLC参数，成功返回true
        /// 
        /// 官方文档：
        /// https://wiki.videolan.org/VLC_command-line_help/
        /// https://wiki.videolan.org/VLC_command-line_help/zh-cn/
        /// </summary>
        /// <param name="option">
        /// :http-caching=300  设置缓存为300ms
        /// 
        /// :adaptive-logic=highest  自适应加载最佳画质视频 30帧
        /// 
        /// :http-referrer
        /// :http-user-agent
        /// 
        /// :network-caching=10
        /// 
        /// :codec=avcodec,none : Codec
        /// 
        /// :stats Enable statistics 开启视频状态打印
        /// :snapshot-path=C:\cap That's where the snapshot images are saved.
        /// </param>
        /// <returns></returns>
        public bool MediaAddOption(string option)
        {
            return mediaAddOption(option);
        }

        private bool mediaAddOption(string option)
        {
            // Goes through the current player, so nothing is added when no player exists when it
            // runs. Returns true before the option is applied.
            _async_executor.asyncDo(() =>
            {
                if (_player != null)
                {
                    _player.libvlc_media_add_option(Encoding.UTF8.GetBytes(option));
                }
            });
            return true;
        }

        /// <summary>
        /// 设置渲染窗体
        /// </summary>
        /// <param name="wndHandle"></param>
        public void SetRenderWindow(System.IntPtr wndHandle)
        {
            // The zero-handle check runs inside the queued work, so the exception does not reach
            // the caller of SetRenderWindow.
            _async_executor.asyncDo(() =>
            {
                if (IntPtr.Zero == wndHandle)
                {
                    throw new ArgumentException();
                }
                // Kept for the next PlayUrl, which makes a new player.
                _win_handle = wndHandle;
                _player?.libvlc_media_player_set_hwnd((int)wndHandle);
            });
        }

        #endregion

        #region 重设视频参数

        public bool VideoSetContrast(float value)
        {
            // The adjust filter is switched on before each value is set, because libVLC applies
            // adjust values only while the filter is enabled.
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
                _player.libvlc_video_set_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Contrast, value);
            });
            return true;
        }

        public bool VideoSetBrightness(float value)
        {
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
                _player.libvlc_video_set_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Brightness, value);
            });
            return true;
        }

        public bool VideoSetHue(float value)
        {
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
                _player.libvlc_video_set_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Hue, value);
            });
            return true;
        }

        public bool VideoSetSaturation(float value)
        {
            _async_executor.asyncDo(() =>
            {
                _player.libvlc_video_set_adjust_int(libvlc_video_adjust_option_t.libvlc_adjust_Enable, 1);
                _player.libvlc_video_set_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Saturation, value);
            });
            return true;
        }

        #endregion

        #region 获取当前视频属性

        /// <summary>
        /// 获取对比度
        /// </summary>
        /// <returns></returns>
        public float VideoGetContrast()
        {
            // The adjust getters return -1 when the executor does not answer within 100 ms.
            return _async_executor.waitAsyncDo(() =>
                {
                    return _player.libvlc_video_get_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Contrast);
                }, -1, Async_Execute_Timeout_Ms);
        }

        public float VideoGetBrightness()
        {
            return _async_executor.waitAsyncDo(() =>
            {
                return _player.libvlc_video_get_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Brightness);
            }, -1, Async_Execute_Timeout_Ms);
        }

        public float VideoGetHue()
        {
            return _async_executor.waitAsyncDo(() =>
            {
                return _player.libvlc_video_get_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Hue);
            }, -1, Async_Execute_Timeout_Ms);
        }

        public float VideoGetSaturation()
        {
            return _async_executor.waitAsyncDo(() =>
            {
                return _player.libvlc_video_get_adjust_float(libvlc_video_adjust_option_t.libvlc_adjust_Saturation);
            }, -1, Async_Execute_Timeout_Ms);
        }
        #endregion

        #region 内部函数

        /// <summary>
        /// Static fields keep these delegates alive for the life of the process. Native code keeps
        /// calling the function pointers made from them, so they must never be collected.
        /// </summary>
        internal static unsafe InternalLogCallback LogCallbackHandle = LogCallback;
        internal static InternalEventCallback EventCallbackHandle = EventCallback;

        /// <summary>
        /// log日志输出回调
        /// </summary>
        /// <param name="data"></param>
        /// <param name="msg"></param>
        /// <param name="level"></param>
        static void LogCallback(nint data, string msg, libvlc_log_level level)
        {
            string devicecode = "";
            // Without a context pointer, or without an id part, id stays 0 and the lookup goes to
            // slot 0.
            int id = 0;
            if (data != IntPtr.Zero)
            {
                string datastr = Marshal.PtrToStringAnsi(data);
                try
                {
               
                    if (!string.IsNullOrEmpty(datastr))
                    {
                        var array = datastr.Split('|');
                        foreach (string info in array)
                        {
                            // Example: the parts "id:3" and "DeviceCode:3" give id 3 and device
                            // code "3". The id part is tested first. A non-numeric value throws,
                            // and the catch below logs it.
                            if (info.Contains("id"))
                            {
                                id = Convert.ToInt32(info.Substring(info.IndexOf(":") + 1));
                            }
                            else if (info.Contains("DeviceCode"))
                            {
                                devicecode = info.Substring(info.IndexOf(":") + 1);
                            }
                        
                        }
                        VLCPlayer fw = GetVLCPlayer(id);

                        #region  异常优先检测
                        // The first match wins in this chain. A message that matches none of the
                        // error texts resets the drop counter.
                        if (msg.Contains("More than 11 late frames, dropping frame"))
                        {
                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.FrameLostALotTimes, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("VLC media player - 3.0.8 Vetinari"))//初始化开始时间
                        {
                            // The VLC banner marks the start time that later spans are measured
                            // from.
                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.logstartTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("VLC is unable to open the MRL"))
                        {                          
                            LogHelper.WriteLog("[" + devicecode + "]:打开url失败，需进一步排查原因", LogType.Red);
                            // Each recognized error stores its state name before notifying. The
                            // MediaPlayerStopped handler then compares that name with Stop and
                            // urlPlayError when it decides on Reconnect.
                            fw.m_PlayerState = PlayerStateTypeEnum.urlPlayError.ToString();                      
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.urlPlayError);
                        }
                        else if (msg.Contains("connection error"))
                        {                            
                            LogHelper.WriteLog("[" + devicecode + "]:无法与rtsp服务端建立连接，请检查服务端地址是否正常", LogType.Red);                           
                            fw.m_PlayerState = PlayerStateTypeEnum.connectionerror.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.connectionerror);
                        }
                        else if (msg.Contains("connection timeout"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:服务端连接超时，请检查服务端地址是否正常", LogType.Red);                            
                            fw.m_PlayerState = PlayerStateTypeEnum.connectionerror.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.connectionerror);
                        }
                        else if (msg.Contains("authentication failed"))
                        {                           

                            fw.m_PlayerState = PlayerStateTypeEnum.authenticationerror.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.authenticationerror);
                            LogHelper.WriteLog("[" + devicecode + "]:鉴权失败,可能是地址过期导致", LogType.Red);
                        }
                        else if (msg.Contains("no data received in 30s"))
                        {
                            fw.m_PlayerState = PlayerStateTypeEnum.sessionfailed.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.sessionfailed);
                            LogHelper.WriteLog("[" + devicecode + "]:没收到新数据", LogType.Red);
                        }
                        else if (msg.Contains("could not create decoder"))
                        {                            

                            fw.m_PlayerState = PlayerStateTypeEnum.decoderfailed.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.decoderfailed);
                            LogHelper.WriteLog("[" + devicecode + "]:无法打开解码器", LogType.Red);
                        }
                        else if (msg.Contains("destroying useless vout"))
                        {                     
                            LogHelper.WriteLog("[" + devicecode + "]:可能停留到85%无法继续,自动销毁渲染器", LogType.Red);                      
                        }
                        else
                        {
                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.InitFrameLostALotTimes, DateTime.Now, devicecode);
                        }

                        #endregion 异常优先检测

                        #region LOG打印NORMAL
                        // The normal chain also stops at the first match, so the order matters.
                        // "using vout display module" has to come before the broader "vout" test,
                        // and "failed to create video output" before "failed to create video".
                        if (msg.Contains("Stream buffering done"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("sendOptionsCommand"))//rtsp命令开始，描述
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.rtspStartTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("sendPlayCommand"))//rtsp命令播放
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.rtspEndTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("first  I frame receive"))//第一帧I帧
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.firstFrameTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("Record I frame receive"))//Record I frame receive
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.IFrameArrive, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("VPS arrive"))//第一帧I帧之后的 VPS帧
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.vpsFrameTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("PPS arrive"))
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.ppsFrameTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("SPS arrive"))
                        {

                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.spsFrameTime, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("using vout display module"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("vout"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("early picture skipped"))
                        {
                            VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.earlyPicutre, DateTime.Now, devicecode);
                        }
                        else if (msg.Contains("picture is too late to be displayed (missing "))
                        {
                            // The number left after the surrounding text is removed is the delay
                            // in ms. Example: "...(missing 12000 ms)" gives 12000, which is above
                            // 10000 and counts as a late picture. 800 is ignored. Any other text
                            // makes Convert.ToInt32 throw, which the catch logs.
                            if (Convert.ToInt32(msg.Replace("picture is too late to be displayed (missing ", "").Replace(" ms)", "")) > 10000)
                            {
                                VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.latePicture, DateTime.Now, devicecode);
                                LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                            }
                        }
                        else if (msg.Contains("ES_OUT_SET_(GROUP_)PCR  is called too late"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("avcodec-hw-h264"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("failed to create video output"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                            LogHelper.WriteLog("[" + devicecode + "]:无法打开视频输出，可能是内存不足导致的渲染失败", LogType.Red);

                        }
                        else if (msg.Contains("failed to create audio output"))
                        {
                            // Because the flag is static, only the first audio failure since the
                            // last playUrl is logged, across all players.
                            if (IsDirectSoundInitOk)
                            {
                                LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);                             
                                LogHelper.WriteLog("[" + devicecode + "]:无法打开音频输出，请先检查音频驱动是否有问题", LogType.Red);                              
                                IsDirectSoundInitOk = false;
                            }                           
                        }
                        else if (msg.Contains("Program doesn't contain anymore ES"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);                            
                            LogHelper.WriteLog("[" + devicecode + "]:程序不包含es，请找服务端排查", LogType.Red);                           
                        }
                        else if (msg.Contains("failed to create video"))
                        {
                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("cannot create input thread"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                        }
                        else if (msg.Contains("SwapChain Present failed"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:d3d11的SwapChain更新画面失败", LogType.Red);
                            // The thread waits 600 ms before DisplayWindowChanged is raised.
                            Thread.Sleep(600);
                            fw.m_PlayerState = PlayerStateTypeEnum.DisplayWindowChanged.ToString();
                            fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.DisplayWindowChanged);
                        }

                        else if (msg.Contains("avcodec_send_packet critical error"))
                        {

                            LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                            // Memory errors are reported only while isUpdateMemoryError is set.
                            // playUrl sets the player's flag, and stop or a Stopped event clears
                            // it, so codec errors during teardown are not raised as memory errors.
                            if (fw?.isUpdateMemoryError == true)
                            {
                                
                                LogHelper.WriteLog("[" + devicecode + "]:内存不足", LogType.Red);
                                fw.m_PlayerState = PlayerStateTypeEnum.memoryerror.ToString();                               
                                fw?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.memoryerror);
                            }
                        }
                        else if (msg.Contains("cannot initialize DirectSound"))
                        {
                            if (IsDirectSoundInitOk)
                            {
                                LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                                IsDirectSoundInitOk = false;
                            }
                        }
                        else if (msg.Contains("module not functional"))
                        {
                            if (IsDirectSoundInitOk)
                            {
                                LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
                            }
                        }
                        else if (msg.Contains("Timestamp conversion failed") || msg.Contains("Could not convert timestamp"))
                        {
                        }
                        else
                        {
                            // Any line not matched above is logged at the level libVLC gave it.
                            // Levels other than these four are dropped.
                            switch (level)
                            {
                                case libvlc_log_level.LIBVLC_DEBUG:
                                    LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Debug);
                                    break;
                                case libvlc_log_level.LIBVLC_NOTICE:
                                    LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Info);
                                    break;
                                case libvlc_log_level.LIBVLC_WARNING:
                                    LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Warn);
                                    break;
                                case libvlc_log_level.LIBVLC_ERROR:
                                    LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Error);
                                    break;
                                default:
                                    break;
                            }
                           
                        }
                        #endregion LOG打印NORMAL
                    }


                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("[Exception]:" + e.Message, LogType.Red);
                }
               
            }

            // This check runs even without a context pointer, so banner lines are logged for every
            // instance. With a context they are also handled above.
            if (msg.Contains("VLC media player"))
            {
                LogHelper.WriteLog("[" + devicecode + "]:" + msg, LogType.Red);
            }


        }

        /// <summary>
        /// Called on a libVLC thread. The parsing and logging move to a task, so the native thread
        /// only waits for the formatting.
        /// </summary>
        internal static unsafe void LogCallback(nint data, libvlc_log_level level,
            ref libvlc_log_t ctx, char* fmt, char* args)
        {
            char* message = stackalloc char[BUFFER_SIZE];
            // vsnprintf writes at most BUFFER_SIZE bytes and returns the full length, so a longer
            // line is cut at the buffer's end and only the written characters are read. The buffer
            // is stack memory and is gone once this method returns, which is why the text is
            // copied into a managed string before the Task.Run below.
            var count = SafeNativeMethods.vsnprintf(message, (UIntPtr)BUFFER_SIZE, fmt, args);
            // The length is capped at BUFFER_SIZE - 1, so a line that vsnprintf cut short is read
            // only up to the end of what was written.
            var msg = Marshal.PtrToStringAnsi(new IntPtr(message), Math.Min(count, BUFFER_SIZE - 1));
            Task.Run(() =>
            {
                LogCallback(data, msg, level);
            });
        }

        /// <summary>
        /// 事件回调函数
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="datastr"></param>
        static void EventCallback(libvlc_event_t evt, string datastr)
        {

         
            int id = 0;
            string devicecode = "";
            try
            {
                if (!string.IsNullOrEmpty(datastr))
                {
                    var array = datastr.Split('|');
                    foreach (string info in array)
                    {
                        if (info.Contains("id"))
                        {
                            id = Convert.ToInt32(info.Substring(info.IndexOf(":") + 1));
                        }
                        else if (info.Contains("DeviceCode"))
                        {
                            devicecode = info.Substring(info.IndexOf(":") + 1);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("EventCallback" + e.Message + e.StackTrace, LogType.Red);
            }
            VLCPlayer PlayVLC = GetVLCPlayer(id);
            switch (evt.type)
            {
                case EventType.MediaStateChanged:
                    break;
                case EventType.MediaDurationChanged:
                    break;
                case EventType.MediaFreed:
                    break;
                case EventType.MediaMetaChanged:
                    break;
                case EventType.MediaParsedChanged:
                    // Raises Buffering and then blocks this task for 350 ms.
                    LogHelper.WriteLog("[" + devicecode + "]----MediaParsedChangedCallback:", LogType.Red);
                    VLCActions.MediaParsedChangedEnd(id);
                    PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Buffering);
                    System.Threading.Thread.Sleep(350);
                    break;
                case EventType.MediaSubItemAdded:
                    break;
                case EventType.MediaSubItemTreeAdded:
                    break;
                case EventType.MediaPlayerOpening:
                    // Starts the 5-minute first-frame timer of the slot.
                    VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.statsTimerStart, DateTime.Now, devicecode);
                    LogHelper.WriteLog("[" + devicecode + "]----MediaPlayerOpeningCallback::", LogType.Red);
                    break;
                case EventType.MediaPlayerMediaChanged:
                    break;
                case EventType.MediaPlayerNothingSpecial:
                    break;
                case EventType.MediaPlayerBuffering:
                    break;
                case EventType.MediaPlayerPlaying:
                    // m_PlayerState becomes Playing, so a Stopped event that nobody asked for
                    // raises Reconnect.
                    LogHelper.WriteLog("[" + devicecode + "]----MediaPlayerPlayingCallback::", LogType.Red);
                    Console.WriteLine("PlayingEventCallback");
                    if (PlayVLC != null)
                    {
                        // Playing again: a later stop that nobody asked for asks to reconnect.
                        PlayVLC.m_PlayerState = PlayerStateTypeEnum.Playing.ToString();
                    }
                    PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Playing);
                    break;
                case EventType.MediaPlayerPaused:
                    LogHelper.WriteLog("[" + devicecode + "]----MediaPlayerPaused", LogType.Red);
                    PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Paused);
                    break;
                case EventType.MediaPlayerStopped:
                    // Only the stopped player stops reporting memory errors.
                    if (PlayVLC != null)
                    {
                        // Memory-error reporting stops for this player, so codec errors that
                        // follow the stop are not reported as memory errors.
                        PlayVLC.isUpdateMemoryError = false;
                    }
                    VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.stopTimerStop, DateTime.Now, devicecode);
                    LogHelper.WriteLog("[" + devicecode + "]停止错误回调MediaPlayerStopped", LogType.Trace);
                    // Example: after Stop(), m_PlayerState is Stop and no Reconnect is raised.
                    // After a connection error, it is connectionerror and Reconnect is raised.
                    // When no player is found for the slot, nobody is notified.
                    if (PlayVLC?.m_PlayerState != PlayerStateTypeEnum.Stop.ToString() && PlayVLC?.m_PlayerState != PlayerStateTypeEnum.urlPlayError.ToString())
                    {
                        PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Reconnect);
                    }
                    break;
                case EventType.MediaPlayerEndReached:
                    LogHelper.WriteLog("[" + devicecode + "]----MediaPlayerEndReached", LogType.Red);
                    PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.End);
                    break;
                case EventType.MediaPlayerEncounteredError://VideoPlayerStateError

                    LogHelper.WriteLog("播放错误回调MediaPlayerEncounteredError", LogType.Red);
                    // Waits 600 ms, then raises reconnectPlayError unless playUrl has already
                    // reported urlPlayError for this play.
                    Thread.Sleep(600);
                    if (PlayerStateTypeEnum.urlPlayError.ToString() != PlayVLC?.m_PlayerState)
                    {
                        PlayVLC.m_PlayerState = PlayerStateTypeEnum.reconnectPlayError.ToString();
                        PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.reconnectPlayError);
                    }
                    break;
                case EventType.MediaPlayerTimeChanged:
                    TimeSpan myts = new TimeSpan();
                    myts = TimeSpan.FromMilliseconds(evt.MediaDescriptor.media_player_time_changed.new_time);
                    // The new time arrives in ms and is cut down to whole seconds. Example: 61500
                    // ms becomes 61.
                    long cha = (long)myts.TotalSeconds;
                    PlayVLC?.CallBackTrigger?.Invoke("PlayTimeChanged", cha);
                    break;
                case EventType.MediaPlayerPositionChanged:
                    // The position is the fraction played, from 0.0 to 1.0.
                    PlayVLC?.CallBackTrigger?.Invoke("PositionChanged", evt.MediaDescriptor.media_player_position_changed.new_position);
                    break;
                case EventType.MediaPlayerSeekableChanged:
                    break;
                case EventType.MediaPlayerPausableChanged:
                    break;
                case EventType.MediaPlayerTitleChanged:
                    break;
                case EventType.MediaPlayerSnapshotTaken:
                    break;
                case EventType.MediaPlayerLengthChanged:
                    break;
                case EventType.MediaPlayerVout:
                    VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.VoutTime, DateTime.Now, devicecode);
                    // A non-zero count of video outputs stops the first-frame timer and raises
                    // Living. A count of zero is only logged, and the timer keeps running.
                    if (evt.MediaDescriptor.media_player_vout_changed.new_count != 0)
                    {
                        VLCActions.PlayerTime(id, VLCActions.PlayerTimeTypeEnum.statsTimerStop, DateTime.Now, devicecode);
                        PlayVLC?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Living);
                        LogHelper.WriteLog("[" + devicecode + "]--------MediaPlayerVout-:Living:", LogType.Red);
                    }
                    else
                    {
                        LogHelper.WriteLog("[" + devicecode + "]--------MediaPlayerVout-:PlayError::", LogType.Red);
                    }
                    LogHelper.WriteLog("[" + id.ToString() + "]--------需要关闭计时器statsTimerStop::", LogType.Red);
                    break;
                case EventType.MediaPlayerScrambledChanged:
                    break;
                case EventType.MediaPlayerESAdded:
                    break;
                case EventType.MediaPlayerESDeleted:
                    break;
                case EventType.MediaPlayerESSelected:
                    break;
                case EventType.MediaPlayerCorked:
                    break;
                case EventType.MediaPlayerUncorked:
                    break;
                case EventType.MediaPlayerMuted:
                    PlayVLC?.MuteStateChanged?.Invoke(true);
                    break;
                case EventType.MediaPlayerUnmuted:
                    PlayVLC?.MuteStateChanged?.Invoke(false);
                    break;
                case EventType.MediaPlayerAudioVolume:
                    Console.WriteLine(string.Format("MediaPlayerAudioVolumeCallback--newcount:{0}", evt.MediaDescriptor.media_player_audio_volume.volume));
                    // The volume is passed on as libVLC reports it in the event.
                    PlayVLC?.VolumeStateChanged?.Invoke(evt.MediaDescriptor.media_player_audio_volume.volume);
                    break;
                case EventType.MediaPlayerAudioDevice:
                    break;
                case EventType.MediaPlayerChapterChanged:
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Called on a libVLC thread. The event is passed by ref and is valid only during this
        /// call, and the context string is freed by stop() later. Both are copied here, before the
        /// hand-off to a task.
        /// </summary>
        internal static void EventCallback(ref libvlc_event_t evt, IntPtr userData)
        {
            string datastr = Marshal.PtrToStringAnsi(userData);
            libvlc_event_t pass = evt;
            Task.Run(() =>
            {
                EventCallback(pass, datastr);
            });
        }

        #endregion

        #region  辅助功能（包括特殊数据类型的转换）

        /// <summary>
        ///  结构体转byte数组
        /// </summary>
        /// <param name="structObj">要转换的结构体</param>
        /// <param name="size">结构体大小</param>
        /// <returns>转换后的byte数组</returns>
        private byte[] StructToBytes(object structObj, int size)
        {
            // Copies size bytes of the marshaled struct. The temporary unmanaged block is freed
            // before returning.
            byte[] bytes = new byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        // <summary>
        /// byte数组转结构体
        /// </summary>
        /// <param name="bytes">byte数组</param>
        /// <param name="type">结构体类型</param>
        /// <returns>转换后的结构体</returns>
        private static object ByteToStruct(byte[] bytes, Type type)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        /// <summary>
        /// 将string[]类型转换为Intptr类型
        /// </summary>
        /// <returns></returns>
        public static IntPtr _StrAryToIntPtr(string[] args)
        {
            // Each string gets its own unmanaged allocation, and the returned block holds 11
            // pointer slots inline. Example: 3 arguments fill slots 0 to 2 and leave 3 to 10 as
            // zero. More than 11 arguments throw out of range, which gives IntPtr.Zero.
            try
            {
                IntPtr intptr = IntPtr.Zero;
                var pointers = new PointerToArrayOfPointerHelper();
                pointers.pointers = new IntPtr[11];

                for (int i = 0; i < args.Length; i++)
                {
                    pointers.pointers[i] = Marshal.StringToHGlobalAnsi(args[i]);
                }
                intptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PointerToArrayOfPointerHelper)));
                Marshal.StructureToPtr(pointers, intptr, false);
                return intptr;
            }
            catch (Exception)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// ByValArray with SizeConst 11 marshals the array inline as exactly 11 pointer-sized
        /// slots, for example 88 bytes in a 64-bit process.
        /// </summary>
        internal struct PointerToArrayOfPointerHelper
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public IntPtr[] pointers;
        }

        /// <summary>
        /// 将string类型转换为Intptr类型
        /// </summary>
        /// <returns></returns>
        private static IntPtr _StrToIntPtr(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return IntPtr.Zero;         //返回无效状态指针
                }
                //分配非托管内存空间
                IntPtr intptr = IntPtr.Zero;
                byte[] bytes = Encoding.UTF8.GetBytes(url);
                intptr = Marshal.AllocHGlobal(bytes.Length + 1);
                Marshal.Copy(bytes, 0, intptr, bytes.Length);
                Marshal.WriteByte(intptr, bytes.Length, 0);
                return intptr;
            }
            catch (Exception)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 结构体转换指针
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        public static IntPtr StructToIntPtr<T>(T info)
        {
            // The caller owns the returned block and has to free it with Marshal.FreeHGlobal.
            IntPtr ip = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            Marshal.StructureToPtr(info, ip, true);
            return ip;
        }

        /// <summary>
        /// 指针转结构体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        public static T IntPtrToStruct<T>(IntPtr info)
        {
            // Reads a copy of T from the pointer. The unmanaged memory stays with the caller.
            return (T)Marshal.PtrToStructure(info, typeof(T));
        }

       


        /// <summary>
        /// Reads the shared dictionary from callback threads under its lock. InitPlayer writes to
        /// it from the executor threads of the players.
        /// </summary>
        static VLCPlayer GetVLCPlayer(int id)
        {
            lock (_vlcPlayerDict)
            {
                if (_vlcPlayerDict.ContainsKey(id))
                {
                    return _vlcPlayerDict[id];
                }
            }
            // Returns null for an id that is not in the table, and every caller handles that with
            // ?. or a null test.
            return null;
        }

        static bool cpu()
        {
            // Gives true only when GetTotalPhysicalMemory returns more than 8 and CPUFre is at
            // least 3201. Any exception gives false. Example: 16 with 3600 gives true, and 16 with
            // 3200 gives false.
            try
            {
                LogHelper.WriteLog("CPUFre主频为:" + ComputerSignHelper.CPUFre().ToString(), LogType.Info);
                if (ComputerSignHelper.GetTotalPhysicalMemory() <= 8)
                {
                    LogHelper.WriteLog("该硬盘内存小等于8G", LogType.Info);
                    return false;
                }
                else if (ComputerSignHelper.CPUFre() < 3201)
                {
                    LogHelper.WriteLog("主频较低", LogType.Info);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region  私有函数（包括回调、私有变量设置等）
        /// <summary>
        /// 视频截屏
        /// </summary>
        /// <param name="path">保存路径</param>
        /// <param name="name">保存文件名</param>
        /// <returns></returns>
        private bool TakeSnapShot(string path, string name)
        {
            // Writes the snapshot of video 0 to path\name and creates the directory first when it
            // is missing. libVLC returning 0 gives true, and any exception gives false.
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Passing 0 for width and height asks libVLC to keep the video's own size.
                var file = Path.Combine(path, name);
                var data = StringHelper.ToUtf8(file);
                var result = _player.libvlc_video_take_snapshot(0, data, 0, 0) == 0 ? true : false;
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on the timer thread when 5 minutes pass after Opening without a video output. The
        /// player is looked up by its own slot id, and DecodeError is stored and raised.
        /// </summary>
        public void Wait_I_Frame_Arrive(object sender, ElapsedEventArgs e)
        {
            VLCPlayer myvlc1 = GetVLCPlayer(_square_number);
            LogHelper.WriteLog("[" + _square_number.ToString() + "]:Video Frame can't arrvie2", LogType.Red);
            myvlc1.m_PlayerState = PlayerStateTypeEnum.DecodeError.ToString();
            myvlc1?.PlayerStateChanged?.Invoke(PlayerStateTypeEnum.DecodeError);
        }

        /// <summary>
        /// 判断硬解是否开启，读取配置文件
        /// </summary>
        /// <returns></returns>
        public bool IsHardDecoderFromConfigSetting()
        {
           
            // The INI file is read only when the program runs from an AddIns\VlcPlayerAddin
            // folder. Everywhere else the result is true.
            if (AppDomain.CurrentDomain.BaseDirectory.Contains(@"\AddIns\VlcPlayerAddin"))
            {
                // The add-in folder is removed from the base path and IniConfig appended. Example:
                // "C:\App\AddIns\VlcPlayerAddin\" gives "C:\App\\IniConfig", which Windows treats
                // as C:\App\IniConfig. The folder is created when it is missing.
                var iniConigPath = $@"{AppDomain.CurrentDomain.BaseDirectory.Replace(@"AddIns\VlcPlayerAddin", "") }{@"IniConfig"}";
                if (!Directory.Exists(iniConigPath))
                {
                    Directory.CreateDirectory(iniConigPath);
                }
                var AppConfigFileName = $@"{iniConigPath}\AppName.ini";
                IniHelper ini = new IniHelper(AppConfigFileName);
                LogHelper.WriteLog(@"AppConfigFileName：" + AppConfigFileName + " ", LogType.Notice);
                // Only the exact value "1" gives true. Any other value, including an empty one,
                // gives false.
                if (ini.IniReadValue("PlayerSetting", "IsHardDecoder") == "1")
                {
                    return true;
                }
                else
                {
                    //硬解关闭  --avcodec-hw=none
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取视频的真实大小
        /// </summary>
        /// <returns></returns>
        private unsafe mediaSize PlayerVideoGetSize()
        {
            // Reads the size of video 0 from libVLC. There is no null check here, so callers test
            // _player first, as mediaGetSize and the aspect-ratio steps do.
            uint width;
            uint height;
            _player.libvlc_video_get_size(0, &width, &height);
            var size = default(mediaSize);
            size.width = width;
            size.height = height;
            LogHelper.WriteLog(@"_PlayerVideoGetSize:" + size.width.ToString() + "height:" + size.height.ToString(), LogType.Fatal);
            return size;
        }
        #endregion   
    }
}
