/*
 * Adapts a ValdeRenSDCard session for one device code and window to IFastPlayer. Playback control
 * maps onto the session's stream calls and VOD commands, and its event callback is relayed through
 * FastPlayerEventCallback. The session is opened in file-only mode with software decoding.
 * StepPlay, SetSpeed and GetDuration make no backend call.
 */
using TalraLio;
using MiraVex.Sdk;
using TalraLio.Shared;
using System;
using System.Runtime.CompilerServices;
using DrareTra.Helpers;

namespace TELNERIO.VLC.FastPlayerWrapper
{
    internal class KJuniSDCard : IFastPlayer
    {
        /// <summary>
        /// Both delegates are held in fields so they stay reachable while the SDK keeps them
        /// registered.
        /// </summary>
        private KJUNI_USER_DELEGATE _sdCardPlayerNetworkCallback;
        private KJUNI_EVENT_CALLBACK _sdCardPlayerEventCallback;

        private TalraLio.Shared.ValdeRenSDCard _instance;

        public KJuniSDCard(string deviceCode, IntPtr hwnd, KJUNI_USER_DELEGATE userDelegate, KJUNI_EVENT_CALLBACK eventCallback)
        {
            _instance = new TalraLio.Shared.ValdeRenSDCard(deviceCode, KJUNI_GET_MODE.KJUNI_FILE_ONLY, hwnd, KJUNI_DECODE.KJUNI_SW);
            // Set before the callbacks are registered, so the SDK hands them this window as
            // userdata.
            Hwnd = hwnd;
            // userDelegate.Invoke wraps the caller's delegate in a new delegate of the same type,
            // and that new delegate is the one stored and registered.
            _sdCardPlayerNetworkCallback = userDelegate.Invoke;
            _instance.setDelegate(Hwnd, _sdCardPlayerNetworkCallback);

            // The seven SDK event arguments are forwarded with IntPtr.Zero as the eighth.
            // FastPlayerEventCallback is invoked without a null check, so it must be assigned
            // before the first event arrives.
            _sdCardPlayerEventCallback = (handle, userdata, what, arg1, arg2, strarg1, strarg2) =>
            {
                FastPlayerEventCallback.Invoke(handle, userdata, what, arg1, arg2, strarg1, strarg2, IntPtr.Zero);
            };
            _instance.setEventCallBack(Hwnd, _sdCardPlayerEventCallback);

            LogHelper.WriteLog($"Create KJuniSDCard Success : {hwnd}");
        }

        public override void Destory()
        {
            // After this, _instance is null, so any further call on this player throws
            // NullReferenceException.
            _instance.Dispose();
            _instance = null;
        }
        public override void Play(string media)
        {
            _instance.start_single_SDCard_stream(media);
        }
        public override void Stop()
        {
            _instance.stop_SDCard_stream();
        }
        public override Int64 GetCurrentPosition()
        {
            return _instance.getCurrentPosition();
        }
        public override bool IsPlaying()
        {
            return _instance.isPlaying();
        }
        public override int GetState()
        {
            return _instance.getPlayerState();
        }
        public override void SetVolume(float volume)
        {
            _instance.setVolume(volume);
        }
        public override void TakeSnapshot(string path)
        {
            _instance.takesnapshot(path);
        }
        public override void SetWindowSize(int width, int height)
        {
            _instance.setWindowSize(width, height);
        }
        public override void StepPlay()
        {

        }
        public override void StartRecord(string path)
        {
            _instance.startRecord(path);
        }
        public override void StopRecord()
        {
            _instance.stopRecord();
        }
        public override void SetSpeed(float speed)
        {

        }
        public override void SetScalingMode(int mode)
        {
            _instance.setScalingMode(mode);
        }
        public override void Pause()
        {
            // Pause, Resume and Seek all go through the VOD command call. Pause and Resume pass an
            // empty argument, and Seek passes its string unchanged.
            _instance.send_SDCard_vod_command(KJUNI_SD_VOD.KJUNI_SD_VOD_PAUSE, "");
        }
        public override void Resume()
        {
            _instance.send_SDCard_vod_command(KJUNI_SD_VOD.KJUNI_SD_VOD_KEY_FRAME, "");
        }
        public override Int64 GetDuration()
        {
            return 0;
        }
        public override void Seek(string seekTo)
        {
            _instance.send_SDCard_vod_command(KJUNI_SD_VOD.KJUNI_SD_VOD_SEEK, seekTo);
        }
        public override object Action(string method, object param)
        {
            // Method names are matched exactly, and results come straight from the session. A
            // param that is not a string reaches the session as null, and any other name yields
            // null.
            if (method == "GetSDList")
            {
                return _instance.request_SDCard_day_list(param as string);
            }
            else if (method == "GetLastest30Days")
            {
                return _instance.request_SDCard_month(param as string);
            }

            return null;
        }
    }
}
