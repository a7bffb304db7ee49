/*
 * Turns live-video player state changes into report calls through
 * YunTaoLogHelper.playInfoToReport, and times each user's playback session. LiveDataTargetReport
 * is the single entry point. It first makes sure the uid has a record in both dtBegin and dtEnd
 * through AddTimeContent. It then picks a code, a message and an event name from three inputs: the
 * state, whether the stream had already played, and the failure count. The timing states share
 * those two static dictionaries: PlayBegin resets both clocks, Unknown, Playing and PlayEnd each
 * measure from the last mark in dtEnd, and PlayEnd writes the whole breakdown out. The breakdown
 * reads as one session only when a uid's states arrive in the order PlayBegin, Unknown, Playing,
 * PlayEnd.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using DrareTra.Enums;
using DrareTra.Helpers;
using TY;
using DrareTra.UserInfors;
using System;

namespace MiraVex.Function
{
    /// <summary>
    /// Holds only static members, so every caller in the process shares the same per-uid timing
    /// records.
    /// </summary>
    public class YuntaoReport
    {
        /// <summary>
        /// Per-uid timing record: dt is a time mark and playStateTimeContent is the text breakdown
        /// built up across states.
        /// </summary>
        public class TimeContent
        {
            /// <summary>
            /// In dtBegin this is the session start; in dtEnd it is the moment the previous phase
            /// ended, moved forward by each timing state.
            /// </summary>
            public DateTime dt { get; set; }
            /// <summary>
            /// Only the dtEnd copy is ever written: Unknown replaces it with the Connecting part,
            /// and Playing and PlayEnd append to it.
            /// </summary>
            public string playStateTimeContent { get; set; }
        }
        /// <summary>
        /// Keyed by uid; holds the session start set by PlayBegin, or by the first sighting of the
        /// uid, and is used for the Connecting time and the total.
        /// </summary>
        public static ConcurrentDictionary<string, TimeContent> dtBegin = new ConcurrentDictionary<string, TimeContent>();
        /// <summary>
        /// Keyed by uid; holds the rolling phase mark and the breakdown text. Nothing in this class
        /// removes entries from either dictionary.
        /// </summary>
        public static ConcurrentDictionary<string, TimeContent> dtEnd = new ConcurrentDictionary<string, TimeContent>();
        /// <summary>
        /// Guards only the insertion in AddTimeContent; the dictionaries are concurrent, so later
        /// reads from other threads are safe, while TimeContent fields are written outside it.
        /// </summary>
        public static object Lock = new object();
        /// <summary>
        /// Creates the uid's record stamped with DateTime.Now and empty text only if it is absent;
        /// an existing record is left as it is, so this call never resets clocks already running. A
        /// uid first seen on, say, Playing therefore starts both clocks at that moment.
        /// </summary>
        public static void AddTimeContent(ConcurrentDictionary<string, TimeContent> dictionary, string uid)
        {
            lock (Lock)
            {
                if (!dictionary.ContainsKey(uid))
                {
                    dictionary.TryAdd(uid, new TimeContent() { dt = DateTime.Now, playStateTimeContent = "" });
                }
            }
        }

        /// <summary>
        /// 上报实时视频数据
        /// </summary>
        /// <param name="playerStateType"></param>
        /// <param name="playInfo"></param>
        /// <param name="PlaySuccess"></param>
        /// <param name="PlayFailTimes"></param>
        /// <param name="currentMode"></param>
        /// <param name="clientType"></param>
        public static void LiveDataTargetReport(PlayerStateTypeEnum playerStateType, UserInfor playInfo, bool PlaySuccess, int PlayFailTimes, int currentMode, int clientType = 3)
        {
            // A null playInfo or a blank uid ends the call with nothing reported. Otherwise both
            // records exist from here on, which the indexer lookups in the timing cases depend on,
            // since a missing key would throw KeyNotFoundException.
            if (!string.IsNullOrWhiteSpace(playInfo?.uid))
            {
                AddTimeContent(dtEnd, playInfo?.uid);
                AddTimeContent(dtBegin, playInfo?.uid);
            }
            else
            {
                return;
            }
            // Only the Unknown case assigns this: the seconds from session start to that report.
            double dtA;
            // The ddns value doubles as message text in some failure reports; it may be null or
            // blank.
            string deviceIdOrMsg = playInfo?.ddns;
            // Most failure cases share one shape. If the stream had already played (PlaySuccess),
            // they report "30041" with live_PlayingToError. If PlayFailTimes equals
            // ClientConstant.NumberZero, they report the state's own code with its first-attempt
            // event. If it is below ClientConstant.NumberFive, they report the same code as
            // live_PlayingReconnect. From NumberFive upward nothing is sent, and none of these
            // cases touch the timing records.
            switch (playerStateType)
            {
                // Reported the same way whatever PlaySuccess and PlayFailTimes are.
                case PlayerStateTypeEnum.DeviceNotready:
                    YunTaoLogHelper.playInfoToReport(playInfo, "30001", "设备不在线", "live_deviceOffline", currentMode, "", clientType);//上报播放实时视频表
                    return;
                case PlayerStateTypeEnum.NoAuthority:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", deviceIdOrMsg, "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    // A first failure gets a fixed message, while the reconnect branch below sends
                    // the ddns value instead.
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30003", "设备不在您管辖范围无权播放", "live_openNoAuthority", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30003", deviceIdOrMsg, "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // Shares code 30002 and the live_getMediaUrlError event with GetMediaUrlError, but
                // takes its messages from ddns.
                case PlayerStateTypeEnum.Connection:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", deviceIdOrMsg, "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    // On a first failure a blank ddns falls back to the fixed "获取视频地址失败" text; the
                    // reconnect branch passes ddns as it is, even when blank.
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30002", string.IsNullOrWhiteSpace(deviceIdOrMsg) ? "获取视频地址失败" : deviceIdOrMsg, "live_getMediaUrlError", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30002", deviceIdOrMsg, "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // This case and the two RTSP cases after it share code 30004 and the
                // live_openUrlFail first-attempt event, and differ only in message text.
                case PlayerStateTypeEnum.Playing_P2pConnecting:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "无法与服务端建立连接", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "无法与服务端建立连接", "live_openUrlFail", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "无法与服务端建立连接", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                case PlayerStateTypeEnum.PlayingRtsp_P2pConnecting:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "无法与rtsp服务端建立连接", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "无法与rtsp服务端建立连接", "live_openUrlFail", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "无法与rtsp服务端建立连接", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                case PlayerStateTypeEnum.PlayingRtsp_P2pSendError:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "鉴权失败，与服务端连接建立成功，但是建立rtsp session失败,可能是地址过期导致", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "鉴权失败，与服务端连接建立成功，但是建立rtsp session失败,可能是地址过期导致", "live_openUrlFail", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30004", "鉴权失败，与服务端连接建立成功，但是建立rtsp session失败,可能是地址过期导致", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // Four states share one block, and the inner checks pick the code and text.
                // Playing_WaitForPlayingError has no test of its own, so it falls to the else
                // branches and is reported with code 30013 and the MediaPlayerEncounteredError
                // text.
                case PlayerStateTypeEnum.Playing_TimestampError:
                case PlayerStateTypeEnum.Playing_StartPlayError:
                case PlayerStateTypeEnum.Playing_MediaPlayerEncounteredError:
                case PlayerStateTypeEnum.Playing_WaitForPlayingError:
                    if (PlaySuccess)
                    {
                        if (PlayerStateTypeEnum.Playing_TimestampError == playerStateType)
                        {
                            YunTaoLogHelper.playInfoToReport(playInfo, "30041", "视频时间戳和操作系统时间戳的差值远远大于可延迟的时间阈值", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        }
                        else if (PlayerStateTypeEnum.Playing_StartPlayError == playerStateType)
                        {
                            YunTaoLogHelper.playInfoToReport(playInfo, "30041", "解码器无法进入开始等待状态", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        }
                        else
                        {
                            YunTaoLogHelper.playInfoToReport(playInfo, "30041", "播放器内部MediaPlayerEncounteredError触发的错误", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        }
                    }
                    else
                    {
                        // Each state keeps its own code in both the first-attempt and reconnect
                        // reports: 30008 for the timestamp error, 30012 for the start-play error,
                        // 30013 for the rest.
                        if (PlayFailTimes == ClientConstant.NumberZero)
                        {
                            if (PlayerStateTypeEnum.Playing_TimestampError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30008", "视频时间戳和操作系统时间戳的差值远远大于可延迟的时间阈值", "live_VideoFrameError", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else if (PlayerStateTypeEnum.Playing_StartPlayError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30012", "解码器无法进入开始等待状态", "live_EarlyPictureSkip", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30013", "播放器内部MediaPlayerEncounteredError触发的错误", "live_MediaPlayerEncounteredError", currentMode, "", clientType);//上报播放实时视频表
                            }
                        }
                        else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                        {
                            if (PlayerStateTypeEnum.Playing_TimestampError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30008", "视频时间戳和操作系统时间戳的差值远远大于可延迟的时间阈值", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else if (PlayerStateTypeEnum.Playing_StartPlayError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30012", "解码器无法进入开始等待状态", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30013", "播放器内部MediaPlayerEncounteredError触发的错误", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                            }
                        }
                    }
                    return;
                // Same shape with code 30006; the first-attempt event is live_openNoVideoFrame.
                case PlayerStateTypeEnum.Playing_RtpTimeout:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "流媒体超时错误，超过30秒没有获取到rtp", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30006", "流媒体超时错误，超过30秒没有获取到rtp", "live_openNoVideoFrame", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30006", "流媒体超时错误，超过30秒没有获取到rtp", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // Both states use code 30005 and live_openDecoderError, and only the text differs.
                // Playing_BrowerInitError takes the else branches, with the decoder text.
                case PlayerStateTypeEnum.Playing_BrowerInitError:
                case PlayerStateTypeEnum.Playing_d3d11RenderError:
                    if (PlaySuccess)
                    {
                        if (PlayerStateTypeEnum.Playing_d3d11RenderError == playerStateType)
                        {
                            YunTaoLogHelper.playInfoToReport(playInfo, "30041", "d3d11渲染器无法正常渲染画面", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        }
                        else
                        {
                            YunTaoLogHelper.playInfoToReport(playInfo, "30041", "解码器无法正常打开", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        }
                    }
                    else
                    {
                        if (PlayFailTimes == ClientConstant.NumberZero)
                        {
                            if (PlayerStateTypeEnum.Playing_d3d11RenderError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30005", "d3d11渲染器无法正常渲染画面", "live_openDecoderError", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30005", "解码器无法正常打开", "live_openDecoderError", currentMode, "", clientType);//上报播放实时视频表
                            }
                        }
                        else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                        {
                            if (PlayerStateTypeEnum.Playing_d3d11RenderError == playerStateType)
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30005", "d3d11渲染器无法正常渲染画面", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                            }
                            else
                            {
                                YunTaoLogHelper.playInfoToReport(playInfo, "30005", "解码器无法正常打开", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                            }
                        }
                    }
                    return;
                // Same shape with code 30011; the first-attempt event is live_NoVideoFrame.
                case PlayerStateTypeEnum.Playing_NoFrame:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "5分钟没有收到i帧", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30011", "5分钟没有收到i帧", "live_NoVideoFrame", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (!(PlayFailTimes >= ClientConstant.NumberFive))
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30011", "5分钟没有收到i帧", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // Timing block. Example for one uid: PlayBegin at 0 s, then Unknown at 2 s gives
                // "Connecting耗时：2秒". Playing at 3 s appends "Play耗时：1秒", and PlayEnd at 10 s
                // appends "Living耗时：7秒". The logged total is 10 seconds, because it runs from the
                // PlayBegin mark in dtBegin.
                case PlayerStateTypeEnum.PlayBegin:
                case PlayerStateTypeEnum.Unknown:
                    // PlayBegin sends no report; it restarts both clocks so that a record left
                    // from an earlier session does not stretch this session's times.
                    if (playerStateType == PlayerStateTypeEnum.PlayBegin)
                    {
                        dtBegin[playInfo?.uid].dt = DateTime.Now;
                        dtEnd[playInfo?.uid].dt = DateTime.Now;
                        return;
                    }
                    // Unknown is reported as a successful media-URL fetch before the Connecting
                    // time is taken.
                    YunTaoLogHelper.playInfoToReport(playInfo, "30000", "成功", "live_getMediaUrlSuccess", currentMode, "", clientType);
                    dtA = DateTime.Now.Subtract(dtBegin[playInfo?.uid].dt).TotalSeconds;
                    dtEnd[playInfo?.uid].dt = DateTime.Now;
                    // This is a plain assignment, unlike the += in Playing and PlayEnd, so Unknown
                    // starts a fresh breakdown. If Unknown never arrives, the Play and Living
                    // parts append to whatever text the previous session left.
                    dtEnd[playInfo?.uid].playStateTimeContent = " Connecting耗时：" + dtA.ToString() + "秒";
                    return;
                case PlayerStateTypeEnum.Playing:
                    {
                        // Measures from the mark that Unknown or PlayBegin left in dtEnd, then
                        // moves the mark so the Living phase starts here. No report is sent.
                        var dtB = DateTime.Now.Subtract(dtEnd[playInfo?.uid].dt).TotalSeconds;
                        dtEnd[playInfo?.uid].dt = DateTime.Now;
                        dtEnd[playInfo?.uid].playStateTimeContent += " Play耗时：" + dtB.ToString() + "秒";
                        return;
                    }
                case PlayerStateTypeEnum.PlayEnd:
                    {
                        // The success report for the finished session is sent first, then the last
                        // phase is closed.
                        YunTaoLogHelper.playInfoToReport(playInfo, "30000", "成功", "live_playingDevice", currentMode, "", clientType);
                        var dtB = DateTime.Now.Subtract(dtEnd[playInfo?.uid].dt).TotalSeconds;
                        dtEnd[playInfo?.uid].dt = DateTime.Now;
                        dtEnd[playInfo?.uid].playStateTimeContent += " Living耗时：" + dtB.ToString() + "秒";
                        // dtEnd.dt was just set to now, so this is the whole span from the dtBegin
                        // mark to the end of play.
                        var dtC = dtEnd[playInfo?.uid].dt.Subtract(dtBegin[playInfo?.uid].dt).TotalSeconds.ToString();
                        // The same line goes to the console and, as Info, to LogHelper.
                        Console.WriteLine(playInfo?.uid + "实时视频播放Total耗时：" + dtC + "秒——" + dtEnd[playInfo?.uid].playStateTimeContent);
                        LogHelper.WriteLog(playInfo?.uid + "实时视频播放Total耗时：" + dtC + "秒——" + dtEnd[playInfo?.uid].playStateTimeContent, LogType.Info);
                        return;
                    }
                case PlayerStateTypeEnum.GetMediaUrlError:
                    if (PlaySuccess)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30041", "获取视频地址失败", "live_PlayingToError", currentMode, "", clientType);//上报播放实时视频表
                        return;
                    }
                    // Same shape as the other failures. The < test on the next branch behaves the
                    // same for integers as the !(>=) form used elsewhere.
                    if (PlayFailTimes == ClientConstant.NumberZero)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30002", "获取视频地址失败", "live_getMediaUrlError", currentMode, "", clientType);//上报播放实时视频表
                    }
                    else if (PlayFailTimes < ClientConstant.NumberFive)
                    {
                        YunTaoLogHelper.playInfoToReport(playInfo, "30002", "获取视频地址失败", "live_PlayingReconnect", currentMode, "", clientType);//上报播放实时视频表
                    }
                    return;
                // States not listed send nothing, though the uid's records were still created
                // above.
                default:
                    return;
            }
        }
    }
}
