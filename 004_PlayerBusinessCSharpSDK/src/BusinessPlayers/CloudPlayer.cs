/*
 * Plays cloud recordings on one window handle. InitPlayer registers a UnionVideoPlayerNode whose
 * native events come back to FastPlayerEventCallback, and it prepares a 500 ms timer that reports
 * the playback position. A start position can be stored first through BusinessMethod("Start",
 * ...); every Play stops the current stream, sends that position, then opens the URL. The timer
 * starts when buffering begins and stops on Stop or on a stopped state.
 */
using TalraLio;
using MiraVex.Sdk;
using UMPState = TalraLio.Shared.UnionVideoPlayerNode.UMPState;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;
using System.Timers;

namespace PlayerBusinessCSharpSDK.BusinessPlayers
{
    internal class CloudPlayer : BaseFastPlayer
    {
        private Timer timerPos = new Timer();
        private string recordPath = "";
        private int isBuffered;
        public override void InitPlayer(IntPtr handle)
        {
            this.hwnd = handle;
            // The lambda builds the node and hooks its event before handing it to the registry.
            fp.AddPlayer(hwnd, () =>
            {
                UnionVideoPlayerNode ump = new UnionVideoPlayerNode(hwnd);
                ump.FastPlayerEventCallback += FastPlayerEventCallback;
                return ump;
            });

            timerPos.Interval = 500;
            timerPos.Elapsed += new ElapsedEventHandler(GetCurrnetTime);   //回调函数            
            timerPos.AutoReset = true;
            // Sent after registration, because player resolves through fp and is null until the
            // handle has been added.
            this.player?.Action("PlaybackInit", null);
        }

        /// <summary>
        /// Keeps its value across plays until the next "Start" business call changes it; it is 0
        /// until then.
        /// </summary>
        long startPos = 0;

        public override void Play(string param)
        {
            // Stopping first also halts the position timer, so no reports come from the previous
            // stream.
            Stop();
            this.player?.Action("Start", startPos);
            this.player?.Play(param);
        }

        public override void Stop()
        {
            timerPos.Stop();
            this.player?.Stop();
        }

        public override void SetVideoTime(long time)
        {
            // The player takes the position as text, so 12000 is sent as "12000".
            this.player?.Seek(time+"");
        }

        public override object BusinessMethod(String method, object param)
        {
            // Checked before the player test, so a start position can be stored even with no
            // player bound. A null param, or one that doesn't parse as a long, throws here.
            if ("Start".Equals(method))
            {
                startPos = long.Parse(param.ToString());
                return null;
            }
            if (player == null)
            {
                return null;
            }
            return player.Action(method, param);
        }

        /// <summary>
        /// Runs from the timer every 500 ms while the player is playing. It reports the position
        /// divided by 1000 with integer division, e.g. 12345 becomes 12.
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
                    // A backend socket read failure or the code -40001 is handled as the end of
                    // the stream. Every other code asks the business side to replay and then
                    // reports the code.
                    if (((int)arg1 == ((int)FastPlayerErrorID.UMP_ERROR_T_SOCK_READ_BACKEND)) 
                        || -40001 == arg1)
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayEnd);
                        BusinessCallback?.Invoke("PlayEnded",null);
                    }
                    else
                    {
                        BusinessCallback?.Invoke("CloudReplay", null);
                        BusinessCallback?.Invoke("ErrorReport", new Object[] { arg1, null});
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
                // Buffering start is the point where position reporting begins.
                case KJUNI_SDCARD_STATUS.UMP_MSG_BUFFER_IN:
                    isBuffered = 0;
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.Living);
                    timerPos.Start();
                    break;
                default:
                    break;
            }
        }
    }
}
