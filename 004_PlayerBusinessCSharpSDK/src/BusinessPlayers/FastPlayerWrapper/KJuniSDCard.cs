/*
 * Adapts the native SD-card stream object to the shared player contract. It opens in file-only
 * mode with software decoding. The constructor wires a network delegate and an event callback. The
 * event callback forwards native events, which carry no extra pointer, to FastPlayerEventCallback
 * with IntPtr.Zero. Playback control goes through VOD commands, and SD-card listing requests are
 * reached through Action.
 */
using System;

namespace PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper
{
    internal class KJuniSDCard : IFastPlayer
    {
        /// <summary>
        /// Both delegates are kept in fields so they stay reachable while the native side holds
        /// them.
        /// </summary>
        private MiraVex.Sdk.KJUNI_USER_DELEGATE _sdCardPlayerNetworkCallback;
        private MiraVex.Sdk.KJUNI_EVENT_CALLBACK _sdCardPlayerEventCallback;
        private TalraLio.Shared.ValdeRenSDCard _instance;

        /* true 视频交互状态   */
        private bool _IsPlaying;

        internal KJuniSDCard(string deviceCode, IntPtr hwnd, MiraVex.Sdk.KJUNI_USER_DELEGATE userDelegate)
        {
            _instance = new TalraLio.Shared.ValdeRenSDCard(deviceCode, MiraVex.Sdk.KJUNI_GET_MODE.KJUNI_FILE_ONLY, hwnd, MiraVex.Sdk.KJUNI_DECODE.KJUNI_SW);
            _sdCardPlayerNetworkCallback = new MiraVex.Sdk.KJUNI_USER_DELEGATE(userDelegate);
            _instance.setDelegate(Hwnd, _sdCardPlayerNetworkCallback);
            _sdCardPlayerEventCallback = new MiraVex.Sdk.KJUNI_EVENT_CALLBACK(
                 delegate (IntPtr handle, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2)
                 {                     
                     // Adds IntPtr.Zero as the eighth argument to match the shared callback
                     // signature.
                     FastPlayerEventCallback?.Invoke(handle, userdata, what, arg1, arg2, strarg1, strarg2, IntPtr.Zero);
                 }
             );
            _instance.setEventCallBack(Hwnd, _sdCardPlayerEventCallback);
            Hwnd = hwnd;
        }

        /// <summary>
        /// After this, _instance is null, so no other member of this object may be called.
        /// </summary>
        internal override void Destory()
        {
            _instance.Dispose();
            _instance = null;
        }

        internal override void Play(string media)
        {
            _instance.start_single_SDCard_stream(media);
            _IsPlaying = true;
        }

        internal override void Stop()
        {
            // Skips the native stop when Play was never called or Stop already ran, so repeated
            // Stop calls do nothing.
            if (_IsPlaying)
            {
                _instance.stop_SDCard_stream();
                _IsPlaying = false;
            }
        }

        internal override long GetCurrentPosition()
        {
            return _instance.getCurrentPosition();
        }

        internal override bool IsPlaying()
        {
            return _instance.isPlaying();
        }

        internal override int GetState()
        {
            return _instance.getPlayerState();
        }

        internal override void SetVolume(float volume)
        {
            _instance.setVolume(volume);
        }

        internal override void TakeSnapshot(string path)
        {
            _instance.takesnapshot(path);
        }

        internal override void SetWindowSize(int width, int height)
        {
            _instance.setWindowSize(width, height);
        }

        /// <summary>
        /// No native step command is wired for SD-card playback; the call does nothing.
        /// </summary>
        internal override void StepPlay()
        { }

        internal override void StartRecord(string path)
        {
            _instance.startRecord(path);
        }

        internal override void StopRecord()
        {
            _instance.stopRecord();
        }

        internal override void SetSpeed(float speed)
        {
        }

        internal override void SetScalingMode(int mode)
        {
            _instance.setScalingMode(mode);
        }

        internal override void Pause()
        {
            _instance.send_SDCard_vod_command(MiraVex.Sdk.KJUNI_SD_VOD.KJUNI_SD_VOD_PAUSE, "");
        }

        internal override void Resume()
        {
            // Resuming is done by sending the key-frame VOD command with an empty argument, not a
            // separate resume command.
            _instance.send_SDCard_vod_command(MiraVex.Sdk.KJUNI_SD_VOD.KJUNI_SD_VOD_KEY_FRAME, "");
        }

        internal override long GetDuration()
        {
            // Always 0; no duration is queried from the SD-card engine.
            return 0;
        }

        internal override void Seek(string seekTo)
        {
            // seekTo goes to the engine unparsed, as the command argument.
            _instance.send_SDCard_vod_command(MiraVex.Sdk.KJUNI_SD_VOD.KJUNI_SD_VOD_SEEK,
                seekTo);
        }

        /// <summary>
        /// Recognizes two method names. Each passes param as a string, which becomes null if param
        /// is any other type. Unknown names return null.
        /// </summary>
        internal override object Action(string method, object param)
        {
            if (method == "GetSDList")
            {
                var param2 = param as string;
                return this._instance.request_SDCard_day_list(param2);
            }

            if (method == "GetLastest30Days")
            {
                var param2 = param as string;
                return this._instance.request_SDCard_month(param2);
            }

            return null;
        }

        internal override int GetVolume()
        {
            // Truncates the native volume toward zero when casting to int.
            return (int)_instance.getVolume();
        }

    }
}
