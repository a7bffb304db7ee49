/*
 * Plays recordings from a device's storage card on one window handle through a KJuniSDCard node.
 * The node needs a device key and a delegate it can call back into, and both go through
 * BusinessCallback: the factory asks for "GetDeviceCode", and the delegate forwards node requests
 * as "UserDelegate". Native events map to PlayerStateChanged values, and a 500 ms timer reports
 * the position in seconds while playing. Seeking takes a date string, and the list queries go
 * through the player's Action.
 */
using TalraLio;
using MiraVex.Sdk;
using UMPState = TalraLio.Shared.UnionVideoPlayerNode.UMPState;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;
using System.Timers;

namespace PlayerBusinessCSharpSDK.BusinessPlayers
{
    internal class SDCardPlayer : BaseFastPlayer
    {
        private Timer timerPos = new Timer();
        private string recordPath = "";
        private int isBuffered;
        private long startPos;

        public override void InitPlayer(IntPtr handle)
        {
            this.hwnd = handle;
            fp.AddPlayer(this.hwnd, () =>
            {
                // If no callback is set, or its result isn't a string, the key is null.
                string deviceKey = this.BusinessCallback?.Invoke("GetDeviceCode",null) as String;
                // The delegate lets the node ask the business side for values while it runs.
                KJuniSDCard ump = new KJuniSDCard(deviceKey, handle, this.KJUniUserDelegate);
                ump.FastPlayerEventCallback += FastPlayerEventCallback;
                return ump;
            });
            timerPos.Interval = 500;
            timerPos.Elapsed += new ElapsedEventHandler(GetCurrnetTime);   //回调函数            
            timerPos.AutoReset = true;
        }
        /// <summary>
        /// Stops the position timer before the player, so no report follows the stop.
        /// </summary>
        public override void Stop()
        {
            timerPos.Stop();
            player?.Stop();
        }
        /// <summary>
        /// The date string goes to the player unchanged. The long overload isn't overridden and
        /// still throws.
        /// </summary>
        public override void SetVideoTime(string date)
        {
            this.player?.Seek(date);
        }

        public override object BusinessMethod(string method, object param)
        {
            if (player == null)
            {
                return null;
            }
            return player.Action(method, param);
        }

        public void GetCurrnetTime(object source, ElapsedEventArgs e)
        {
            if (player != null && player.IsPlaying())
            {
                long ctime = player.GetCurrentPosition();
                BusinessCallback?.Invoke("SecondPositionChanged", ctime / 1000);
            }
        }

        /// <summary>
        /// Returns the list the device computed. With no player, null is returned.
        /// </summary>
        public String GetSDCardList(string date)
        {
            return this.player?.Action("GetSDList", date).ToString();
        }

        public String GetLastest30Days(string date)
        {
            // Same shape as GetSDCardList with a different action name; the date is passed through
            // as given.
            return this.player?.Action("GetLastest30Days", date).ToString();
        }

        internal void FastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, Int64 arg1, Int64 arg2, String strarg1, String strarg2, IntPtr extra)
        {
            KJUNI_SDCARD_STATUS kj_status = (KJUNI_SDCARD_STATUS)what;
            switch (kj_status)
            {
                case KJUNI_SDCARD_STATUS.UMP_MSG_STATE_ERROR:
                    // Every error is reported as PlayError plus the code, whatever the code; no
                    // code is read as end of playback.
                    PlayerStateChanged?.Invoke(PlayerStateTypeEnum.PlayError);
                    BusinessCallback?.Invoke("ErrorReport", new Object[] { arg1, null });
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
                    timerPos.Start();
                    break;
                case KJUNI_SDCARD_STATUS.UMP_MSG_SDCARD_ERROR:
                    // 10002 raises JsonParseError and returns at once, 40010 raises P2PDisconnect,
                    // and any other card error code raises nothing.
                    if (10002 == arg1)
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.JsonParseError);
                        return;
                    }
                    if (40010 == arg1)
                    {
                        PlayerStateChanged?.Invoke(PlayerStateTypeEnum.P2PDisconnect);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called by the node; the request reaches BusinessCallback as an array of handle,
        /// userdata, what, arg and strarg. A missing callback or a non-string result yields null.
        /// Only an exception from the callback yields an empty string.
        /// </summary>
        private string KJUniUserDelegate(IntPtr handle, IntPtr userdata, int what, int arg, string strarg)
        {
            try
            {
                return BusinessCallback?.Invoke("UserDelegate", new Object[] {
                    handle,userdata,what,arg,strarg
                }) as String;
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
