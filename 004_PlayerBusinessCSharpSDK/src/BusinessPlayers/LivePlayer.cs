/*
 * Plays a live stream on one window handle. InitPlayer registers a UnionVideoPlayerNode whose
 * native events are routed to FastPlayerEventCallback, then sends a live-init action. The callback
 * maps known error codes to specific PlayerStateChanged values. For any other code it builds a
 * readable message with GenerateErrorMessage, sends it as "ErrorReport" through BusinessCallback,
 * then raises PlayError. BusinessMethod and GetDebugInfo forward straight to the player and keep
 * no state of their own.
 */
using TalraLio;
using MiraVex.Sdk;
using UMPState = TalraLio.Shared.UnionVideoPlayerNode.UMPState;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PlayerBusinessCSharpSDK.BusinessPlayers
{
    internal class LivePlayer : BaseFastPlayer
    {
        public override void InitPlayer(IntPtr handle)
        {
            this.hwnd = handle;
            fp.AddPlayer(hwnd, () =>
            {
                UnionVideoPlayerNode ump = new UnionVideoPlayerNode(hwnd);
                ump.FastPlayerEventCallback += FastPlayerEventCallback;
                return ump;
            });
            // Must follow AddPlayer, because player is looked up by hwnd and is null before
            // registration.
            this.player?.Action("LiveInit", null);
        }

        public override String GetDebugInfo()
        {
            // Null when no player is bound.
            return player?.GetDebugInfo();
        }

        public override object BusinessMethod(String method, object param)
        {
            // Every method name goes to the player unchanged, with none handled locally; returns
            // null with no player.
            return player?.Action(method, param);
        }

        internal void FastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, Int64 arg1, Int64 arg2, String strarg1, String strarg2, IntPtr extra)
        {
            KJUNI_SDCARD_STATUS kj_status = (KJUNI_SDCARD_STATUS)what;
            switch (kj_status)
            {
                case KJUNI_SDCARD_STATUS.UMP_MSG_STATE_ERROR:
                    Console.WriteLine(string.Format("FastPlayerEventCallback——UMP_MSG_STATE_ERROR——{0}", (FastPlayerErrorID)(int)arg1));
                    FastPlayerErrorID errorID = (FastPlayerErrorID)(int)arg1;
                    int errorCode = (int)errorID;
                    // Codes are checked in this order and the ranges are inclusive. For example,
                    // -10973 falls in -10974..-10972 and maps to FailConnectRtspServer, and -10984
                    // falls in -10985..-10983 and maps to DecoderError.
                    if (-10999 == errorCode) { 
                               PlayerStateChanged?.Invoke(PlayerStateTypeEnum.InsufficientMemory); 
                    }else if(-10910 == errorCode) 
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.ErrCreateRenderer);
                    }else if(-10978 == errorCode) {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.OpenUrlFail);
                    }else if(errorCode >= -10974 && errorCode <= -10972) {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.FailConnectRtspServer);
                    }else if(FastPlayerErrorID.UMP_ERROR_SERVER_401 == errorID) {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.FailSetupRtspSession);
                    } else if(-10987 == errorCode || 
                        (errorCode >= -10985 && errorCode <= -10983)) {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.DecoderError);
                    } else {
                        // Only codes no branch above claims reach this point. The report is the
                        // message followed by the code in parentheses, so a code of -20460 gives
                        // text ending in "(-20460)".
                        string strMsg = GenerateErrorMessage(arg1);
                        BusinessCallback?.Invoke("ErrorReport", $"{strMsg}({arg1})");
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayError);
                    }
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_STATE_CHANGED:
                    Console.WriteLine(string.Format("FastPlayerEventCallback——UMP_MSG_STATE_CHANGED——{0}",(UMPState)(int)arg2));
                    // STOPPED, COMPLETED and STARTED raise nothing here; only the error and paused
                    // states are reported.
                    switch ((UMPState)arg2)
                    {
                        case UMPState.UMP_STATE_STOPPED:
                        case UMPState.UMP_STATE_COMPLETED:
                        case UMPState.UMP_STATE_STARTED:
                            break;
                        case UMPState.UMP_STATE_ERROR:
                            PlayerStateChanged?.Invoke(PlayerStateTypeEnum.StopError);
                            break;
                        case UMPState.UMP_STATE_PAUSED:
                            PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayPaused);
                            break;
                    }
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_FIRST_IFRAME_ARRIVE:
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.FirstIFrameArrive);
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_BUFFER_IN:
                    // Reported as Living; unlike the recorded players, no position timer is
                    // started.
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Living);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a code to user-facing text in three steps: an exact table entry, then inclusive
        /// numeric ranges grouped into a 4XX text and a 5XX text, then the enum name. For a value
        /// with no named member, the enum name is just the number as text. Any exception, for
        /// example from Enum.ToObject rejecting the argument's type, returns the unknown-error
        /// text.
        /// </summary>
        private String GenerateErrorMessage(object arg1)
        {
            try
            {
                var errorID = (FastPlayerErrorID)Enum.ToObject(typeof(FastPlayerErrorID), arg1);
                // Built afresh on each call. Several codes share one text, such as the two
                // socket-receive codes and the two SDK-too-old codes.
                Dictionary<FastPlayerErrorID, String> tipName = new Dictionary<FastPlayerErrorID, String>()
                {
                    { FastPlayerErrorID.UMP_ERROR_UNKNOWN,"未知错误"},

                { FastPlayerErrorID.UMP_ERROR_NET,"网络异常，请稍后重试"},
                { FastPlayerErrorID.UMP_ERROR_STATE,"非法状态"},
                { FastPlayerErrorID.UMP_ERROR_PARAMETER,"参数不正确"},
                { FastPlayerErrorID.UMP_ERROR_UNSUPPORTED,"不支持的操作或功能"},
                { FastPlayerErrorID.UMP_ERROR_PERMISSION_DENIED,"操作权限不足"},
                { FastPlayerErrorID.UMP_ERROR_SDK_NOT_AUTH,"未通过认证"},
                { FastPlayerErrorID.UMP_ERROR_BUFFER_TOO_SMALL,"缓冲区太小"},
                { FastPlayerErrorID.UMP_ERROR_RECV_FAIL,"视频流发生中断"},
                { FastPlayerErrorID.UMP_ERROR_SOCK_RECV,"用户侧网络链路异常视频流发生中断"},
                { FastPlayerErrorID.UMP_ERROR_SOCK_RECV_TIMEOUT,"用户侧网络链路异常视频流发生中断"},
                { FastPlayerErrorID.UMP_ERROR_T_SOCK_READ_BACKEND,"上游链路异常视频流发生中断"},
                { FastPlayerErrorID.UMP_ERROR_T_SOCK_WRITE_FRONTEND,"上游链路异常视频流发生中断"},
                { FastPlayerErrorID.UMP_ERROR_SDK_TOO_OLD,"SDK版本过旧，建议升级客户端"},
                { FastPlayerErrorID.UMP_ERROR_T_TRANCE_PROTOCOL_SDK_TOO_OLD,"SDK版本过旧，建议升级客户端"},
                { FastPlayerErrorID.UMP_ERROR_MODULE_NOT_FOUND,"相关协议未找到"},
                { FastPlayerErrorID.UMP_ERROR_CDN_DOMAIN_UNKNOWN,"DNS解析失败"},
                { FastPlayerErrorID.UMP_ERROR_CDN_DOMAIN_TIMEOUT,"DNS解析超时"},

                { FastPlayerErrorID.UMP_ERROR_EXIST,"对象已存在"},
                { FastPlayerErrorID.UMP_ERROR_UNINTENDED_EXIT,"播放器进程异常"},
                { FastPlayerErrorID.UMP_ERROR_EXCEED_SCOPE,"超出范围"},
                { FastPlayerErrorID.UMP_ERROR_OBJECT_CREATE,"创建失败"},
                { FastPlayerErrorID.UMP_ERROR_RENDER,"在其他播放器设置相同窗口句柄，导致渲染器创建失败"},

                { FastPlayerErrorID.UMP_ERROR_SERVER_400,"服务侧返回400状态码"},
                { FastPlayerErrorID.UMP_ERROR_SERVER_403,"服务侧返回403状态码"},
                { FastPlayerErrorID.UMP_ERROR_SERVER_401,"服务侧返回401状态码"},
                { FastPlayerErrorID.UMP_ERROR_PROTOCOL_RESPONSE_CODE,"资源链接无效"},
                { FastPlayerErrorID.UMP_ERROR_SERVER_404,"资源链接无效"},

                { FastPlayerErrorID.UMP_ERROR_SERVER_553,"设备未响应(Server return 553  Response timeout)"},
                { FastPlayerErrorID.UMP_ERROR_SERVER_554,"设备没推流(Server return 554  Not push stream)"},
                { FastPlayerErrorID.UMP_ERROR_MSIP_NO_FOUND,"视频流信息缺失"}
            };

                int errorCode = (int)errorID;
                if (tipName.ContainsKey(errorID))
                {
                    return tipName[errorID];
                }
                else if ((errorCode >= -20462 && errorCode <= -20451)
                    || (errorCode >= -20415 && errorCode <= -20410)
                    || (errorCode >= -20408 && errorCode <= -20405)
                    || errorCode == -10405)
                {
                    // Reached only for codes in -20462..-20451, -20415..-20410 or -20408..-20405,
                    // or exactly -10405, that have no table entry; e.g. -20407 lands here if the
                    // table has no entry for it.
                    return "服务侧返回4XX状态码";
                }
                else if ((errorCode >= -20552 && errorCode <= -20551)
                    || (errorCode >= -20505 && errorCode <= -20500)
                    || errorCode == -10500)
                {
                    // Same idea for -20552..-20551, -20505..-20500 and -10500.
                    return "服务侧返回5XX状态码";
                }
                else
                {
                    return errorID.ToString();
                }
            }
            catch
            {
                return "未知错误";
            }
        }
    }
}
