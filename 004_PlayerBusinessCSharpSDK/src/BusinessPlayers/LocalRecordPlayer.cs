/*
 * Plays local recordings on one window handle. A registered UnionVideoPlayerNode feeds
 * FastPlayerEventCallback, and a 500 ms timer reports the position in seconds while playing; the
 * timer is started on buffering and stopped on a stopped state. There are no Play, Stop or seek
 * overrides, so those fall to the base class. Every business method is forwarded to the player's
 * Action.
 */
using TalraLio;
using MiraVex.Sdk;
using UMPState = TalraLio.Shared.UnionVideoPlayerNode.UMPState;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;
using System.Timers;

namespace PlayerBusinessCSharpSDK.BusinessPlayers
{
    internal class LocalRecordPlayer : BaseFastPlayer
    {
        private Timer timerPos = new Timer();
        private string recordPath = "";
        private int isBuffered;
        private long startPos;

        public override void InitPlayer(IntPtr handle)
        {
            this.hwnd = handle;
            fp.AddPlayer(hwnd, () =>
            {
                UnionVideoPlayerNode ump = new UnionVideoPlayerNode(hwnd);
                ump.FastPlayerEventCallback += FastPlayerEventCallback;
                return ump;
            });
            timerPos.Interval = 500;
            timerPos.Elapsed += new ElapsedEventHandler(GetCurrnetTime);   //回调函数            
            timerPos.AutoReset = true;
            // Requires the handle to be registered first, because player is null until then.
            player?.Action("RecordInit", null);
        }

        public override object BusinessMethod(string method, object param)
        {
            if (player == null)
            {
                return null;
            }
            return player.Action(method, param);
        }

        /// <summary>
        /// Fires every 500 ms and sends the position divided by 1000 with integer division, e.g.
        /// 61999 becomes 61.
        /// </summary>
        public void GetCurrnetTime(object source, ElapsedEventArgs e)
        {
            if (player != null && player.IsPlaying())
            {
                long ctime = player.GetCurrentPosition();
                BusinessCallback?.Invoke("SecondPositionChanged", ctime / 1000);
            }
        }

        internal void FastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, Int64 arg1, Int64 arg2, String strarg1, String strarg2, IntPtr extra)
        {
            switch ((KJUNI_SDCARD_STATUS)what)
            {
                case KJUNI_SDCARD_STATUS.UMP_MSG_STATE_ERROR:
                    // Here a receive failure, not a backend read failure, counts as end of
                    // playback. Any other code raises PlayError, reports the code and then asks
                    // for a replay, in that order.
                    if (((int)arg1 == ((int)FastPlayerErrorID.UMP_ERROR_RECV_FAIL)))
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayEnd);
                        BusinessCallback?.Invoke("PlayEnded", null);
                    }
                    else
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayError);
                        BusinessCallback?.Invoke("ErrorReport", new Object[] { arg1,null });
                        BusinessCallback?.Invoke("CloudReplay", null);
                    }
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_STATE_CHANGED:
                    switch ((UMPState)arg2)
                    {
                        case UMPState.UMP_STATE_STOPPED:
                            timerPos.Stop();
                            PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayEnd);
                            BusinessCallback?.Invoke("PlayEnded", null);
                            break;
                        case UMPState.UMP_STATE_STARTED:
                            PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Play);
                            break;
                    }
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_BUFFER_IN:
                    isBuffered = 0;
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Living);
                    // Base Stop isn't overridden here, so this timer is stopped only by the
                    // stopped-state event.
                    timerPos.Start();
                    break;
                default:
                    break;
            }
        }
    }
}
