/*
 * Adapts the shared PlayerBusinessCSharpSDK to IVlcPlayer for one tile. Init only records the
 * window handle and the two callbacks; the SDK player is obtained on Reset, which disposes any
 * previous player, binds the new one to the handle and replays queued settings. Play optionally
 * queues user info, then either resets or just flushes the queue, sets the decoder type from an
 * ini file and starts playback, returning false on any exception. SDK state events are converted
 * to DrareTra states and passed to the tile's callback. Most other members forward to the current
 * player, doing nothing or returning a default when there is none.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using DrareTra.Contracts;
using BusPlayer = PlayerBusinessCSharpSDK;
using PlayerBusinessCSharpSDK;
using DrareTra.UserInfors;

namespace TELNERIO.VLCPlayerForm.VlcPlayers
{
    public class MultiBusPlayer : IVlcPlayer
    {
        /// <summary>
        /// One SDK instance is shared by every MultiBusPlayer, and each player object is taken from
        /// it by GetPlayer.
        /// </summary>
        private static BusPlayer.PlayerBusinessCSharpSDK instance = BusPlayer.PlayerBusinessCSharpSDK.Instance;

        /// <summary>
        /// call in player thread
        /// </summary>
        /// <param name="obj"></param>
        private void PlayerStateChanged(DrareTra.Enums.PlayerStateTypeEnum obj)
        {
            _stateChanged?.Invoke(obj);
        }

        /// <summary>
        /// Converts by integer value, so both enums must keep the same numbering.
        /// </summary>
        private void Player_PlayerStateChanged(BusPlayer.PlayerStateTypeEnum obj)
        {
            PlayerStateChanged((DrareTra.Enums.PlayerStateTypeEnum)(int)obj);
        }

        /// <summary>
        /// Null until the first Reset and again after Dispose.
        /// </summary>
        private BaseFastPlayer _player;

        public void setWindowSize(int w, int h)
        {
            _player?.SetWindowSize(w, h);
        }

        public string Url { get; private set; }

        public UserInfor userInfor { get; set; }

        /// <summary>
        /// Initializes the shared SDK instance; because the method is static, it acts for all
        /// players at once.
        /// </summary>
        public static void Initialize()
        {
            instance.Initialize();
        }

        private Action<DrareTra.Enums.PlayerStateTypeEnum> _stateChanged;
        private IntPtr _hwnd = IntPtr.Zero;
        private Func<string, object, object> _businessCallback;


        /// <summary>
        /// Only stores these values; no SDK player exists until Reset runs, directly or through
        /// Play with a reset.
        /// </summary>
        public void Init(IntPtr handle, Action<DrareTra.Enums.PlayerStateTypeEnum> stateChangedCallback, Func<string, object, object> businessCallback)
        {
            _hwnd = handle;
            _stateChanged = stateChangedCallback;
            _businessCallback = businessCallback;
        }

        private void InitPlayer(BusPlayer.PlayerBusinessCSharpSDK.PlayerType type)
        {
            // Each Reset fetches a fresh player from the SDK; the previous one stops reporting and
            // is disposed first, so players do not pile up on the tile.
            if (_player != null)
            {
                _player.PlayerStateChanged -= Player_PlayerStateChanged;
                _player.Dispose();
            }
            // The business callback and state handler are attached before InitPlayer binds the
            // player to the window, and the queued settings are applied only after that.
            _player = instance.GetPlayer(type);
            _player.BusinessCallback = _businessCallback;
            _player.PlayerStateChanged += Player_PlayerStateChanged;
            _player.InitPlayer(_hwnd);
            SetPlaySettings();
        }

        public int GetVideoVolume()
        {
            return _player.GetVideoVolume();
        }

        public void Pause()
        {
            _player?.Pause();
        }

        public void Reset(PlayType type= PlayType.Live)
        {
            InitPlayer(ConvertToBusinessType(type));
        }

        /// <summary>
        /// Actions to run against whichever player is current when the queue is drained; each one
        /// runs once and is then removed.
        /// </summary>
        private ConcurrentQueue<Action> _playSettings = new ConcurrentQueue<Action>();

       

        /// <summary>
        /// Reads IniConfig\AppName.ini under the application base folder, creating the folder if it
        /// is missing. Only the exact value "1" for PlayerSetting/IsHardDecoder gives true; any
        /// other value or a missing key gives false. The file is read again on every Play.
        /// </summary>
        private bool IsHardDecoderFromConfigSetting()
        {
            string iniFilepath = AppDomain.CurrentDomain.BaseDirectory + "IniConfig";
            if (!Directory.Exists(iniFilepath))
            {
                Directory.CreateDirectory(iniFilepath);
            }
            string appConfigFileName = iniFilepath + "\\AppName.ini";

            var ini = new DrareTra.Helpers.IniHelper(appConfigFileName);
            DrareTra.Helpers.LogHelper.WriteLog("AppConfigFileName：" + appConfigFileName+" ");
            string hardReadValue = ini.IniReadValue("PlayerSetting", "IsHardDecoder");
            if (hardReadValue == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With is_upload 1, the user info tag is queued before the reset, so it reaches the new
        /// player when the queue is drained. The decoder type is set after the reset, on the new
        /// player, and before Play.
        /// </summary>
        public bool Play(object param, PlayType type = PlayType.Live, bool bReset = true, int is_upload=1)
        {
            try
            {
                if (is_upload == 1)
                {
                    SetTags("SetUserInfo", new object[] { "default", DrareTra.Net.NetConfig.appVersion, Guid.Empty.ToString(), 1 });
                }

                if (bReset)
                {
                    Reset(type);
                }
                else
                {
                    // Without a reset the queued settings go to the current player.
                    SetPlaySettings();
                }

                _player?.VideoSetDecoderType(IsHardDecoderFromConfigSetting() ? 1 : 0);

                // Any exception from reset, config or play is logged and reported as a false
                // return.
                _player?.Play(param.ToString());
                return true;
            }
            catch (Exception e)
            {
                DrareTra.Helpers.LogHelper.WriteLog("MultiBusPlayer Play exception:" + e.Message, DrareTra.Helpers.LogType.PlayerError);
            }
            return false;
        }


        public void SetVideoVolume(int value)
        {
            _player?.SetVideoVolume(value);
        }

        public void Stop()
        {
            _player?.Stop();
        }

        public void VideoSetAspectRatio(int aRatio)
        {
            _player?.VideoSetAspectRatio(aRatio);
        }

        public void VideoSetContrast(float value)
        {
            _player?.VideoSetContrast(value);
        }

        public void VideoSetBrightness(float value)
        {
            _player?.VideoSetBrightness(value);
        }

        public void VideoSetHue(float value)
        {
            _player?.VideoSetHue(value);
        }

        public void VideoSetSaturation(float value)
        {
            _player?.VideoSetSaturation(value);
        }

        public float VideoGetContrast()
        {
            // These getters return -1 when there is no player.
            return _player?.VideoGetContrast() ?? -1;
        }

        public float VideoGetBrightness()
        {
            return _player?.VideoGetBrightness() ?? -1;
        }

        public float VideoGetHue()
        {
            return _player?.VideoGetHue() ?? -1;
        }

        public float VideoGetSaturation()
        {
            return _player?.VideoGetSaturation() ?? -1;
        }

        public bool VideoIsOpen()
        {
            return true;
        }

        /// <summary>
        /// Empties the queue under the lock, running each action against the current _player.
        /// Example: SetTags followed by Play with a reset runs BusinessMethod on the freshly
        /// created player, and the queue is empty afterwards.
        /// </summary>
        private void SetPlaySettings()
        {
            lock (_playSettings)
            {
                while (!_playSettings.IsEmpty)
                {
                    Action act = null;
                    _playSettings.TryDequeue(out act);
                    act?.Invoke();
                }
            }
        }

       

        public bool IsPlaying()
        {
            return false;
        }

        public bool VideoTakeSnapShot(string path, string name)
        {
            return _player?.VideoTakeSnapShot(path, name) ?? false;
        }

        public bool VideoToggleRecord(string path, string name)
        {
            return _player?.VideoToggleRecord(path, name) ?? false;
        }

        /// <summary>
        /// After this, the null-checked members do nothing or return their defaults until the next
        /// Reset.
        /// </summary>
        public void Dispose()
        {
           
            _player?.Dispose();
            _player = null;
        }

        public void SetMute(bool isMute)
        {
            _player?.SetMute(isMute);
        }

        public void setVideoTime(long time)
        {
            _player?.SetVideoTime(time);
        }

        public void VideoMediaPlayerSetRate(float rate)
        {
            _player?.SetRate(rate);
        }

        public void VideoNextFrame()
        {
            _player?.VideoNextFrame();
        }

        public void setVideoTime(string date)
        {
            _player?.SetVideoTime(date);
        }

        /// <summary>
        /// The action is not run now; it waits in the queue until the next reset or a Play without
        /// reset. The lock keeps an enqueue from interleaving with a drain in progress.
        /// </summary>
        public void SetTags(string key, object value)
        {
            lock (_playSettings)
            {
                _playSettings.Enqueue(new Action(() =>
                {
                    _player?.BusinessMethod(key, value);
                }));
            }
        }

        string IVlcPlayer.GetDebugInfo()
        {
            return this._player?.GetDebugInfo();
        }

        /// <summary>
        /// Unlike SetTags, runs the business method immediately and returns its result, or null
        /// when there is no player.
        /// </summary>
        public object UserAction(string act, object param)
        {
            return _player?.BusinessMethod(act, param);
        }

        public void VideoGaussianblur(int value)
        {
            // Applied to the playing video now, and queued for the player of the next reset.
            _player?.VideoGaussianblur(value);
            _playSettings.Enqueue(new Action(() => _player?.VideoGaussianblur(value)));
        }

        /// <summary>
        /// Returns 0 without a player; SetTextWatermark below returns -1 in that case.
        /// </summary>
        public long GetDuration()
        {
            return _player?.GetDuration() ?? 0L;
        }

        public int SetTextWatermark(string text, int fontSize)
        {
            return _player?.SetTextWatermark(text, fontSize) ?? -1;
        }


        /// <summary>
        /// Maps Live to 0, LocalRecord to 1, SDCard to 2 and every other PlayType to 3.
        /// </summary>
        private BusPlayer.PlayerBusinessCSharpSDK.PlayerType
            ConvertToBusinessType(PlayType type)
        {
            if (type == PlayType.Live)
            {
                return (BusPlayer.PlayerBusinessCSharpSDK.PlayerType)0;
            }
            else if (type == PlayType.LocalRecord)
            {
                return (BusPlayer.PlayerBusinessCSharpSDK.PlayerType)1;
            }
            else if (type == PlayType.SDCard)
            {
                return (BusPlayer.PlayerBusinessCSharpSDK.PlayerType)2;
            }
            else
            {
                return (BusPlayer.PlayerBusinessCSharpSDK.PlayerType)3;
            }
        }
    }
}
