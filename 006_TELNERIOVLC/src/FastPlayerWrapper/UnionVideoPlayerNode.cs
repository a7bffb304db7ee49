/*
 * Adapts a UnionVideoPlayerNode from the SDK to IFastPlayer, with one native instance per window
 * handle. The constructor creates the instance, binds it to the window and registers the caller's
 * event callback. It also records the child process id, which lets FastPlayerInstance route
 * termination notices to this player. Play sets the data source and then prepares it. Action takes
 * string commands for option presets, decryption key and iv, and a start offset.
 */
using TalraLio;
using TalraLio.Shared;
using System;
using System.Runtime.CompilerServices;

namespace TELNERIO.VLC.FastPlayerWrapper
{
    internal class UnionVideoPlayerNode : IFastPlayer
    {
        private TalraLio.Shared.UnionVideoPlayerNode _instance;

        internal UnionVideoPlayerNode(IntPtr handle, TalraLio.Shared.UnionVideoPlayerNode.fastplayer_event_cb eventCallback)
        {
            _instance = TalraLio.Shared.UnionVideoPlayerNode.newInstance(0);
            _instance.setHwnd(handle);
            // The delegate is stored on the wrapper's event_cb field, so it stays reachable for as
            // long as the wrapper does while registered.
            _instance.event_cb = eventCallback.Invoke;
            _instance.setEventCallback(handle, _instance.event_cb);
            Hwnd = handle;
            // FastPlayerInstance's ChildProcessTerminatedCallback matches players on this id.
            ProcessID = _instance.getChildPid();
        }

        public override void Destory()
        {
            _instance.Dispose();
            _instance = null;
        }

        public override void Play(string media)
        {
            _instance.setDataSource(media);
            _instance.prepareAsync();
        }

        public override void Stop()
        {
            // Stop is always followed by reset, so the next Play starts again from setDataSource
            // on this instance.
            _instance.stop();
            _instance.reset();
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
            return _instance.getState();
        }

        public override void SetVolume(float volume)
        {
            _instance.setPlaybackVolume(volume);
        }

        public override void TakeSnapshot(string path)
        {
            _instance.takeSnapshot(path);
        }

        public override void SetWindowSize(int width, int height)
        {
            _instance.setWindowSize(width, height);
        }

        public override void StepPlay()
        {
            _instance.stepPlay();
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
            _instance.setSpeed(speed);
        }

        public override void SetScalingMode(int mode)
        {
            _instance.setScalingMode(mode);
        }

        public override void Pause()
        {
            _instance.pause();
        }

        public override void Resume()
        {
            _instance.start();
        }

        public override Int64 GetDuration()
        {
            return _instance.playerGetDuration();
        }

        public override void Seek(string seekTo)
        {
            // The string is parsed as a long, so "15000" becomes seekTo(15000). Non-numeric text
            // throws FormatException, and a value outside the long range throws OverflowException.
            _instance.seekTo(long.Parse(seekTo));
        }

        public override object Action(string method, object param)
        {
            if (method == "PlaybackInit")
            {
                PlaybackInit();
            }
            else if (method == "RecordInit")
            {
                RecordInit();
            }
            else if (method == "SetKeyIv")
            {
                // SetKeyIv expects an object[] of key and iv strings. A param that is not an array
                // leaves args null and throws NullReferenceException, and fewer than two items
                // throws IndexOutOfRangeException. Items that are not strings are passed as null.
                var args = param as object[];
                SetKeyIv(args[0] as string, args[1] as string);
            }
            else if (method == "Start")
            {
                // The offset goes through ToString and then int.Parse, so both 12 and "12" give
                // 12. A null param throws NullReferenceException. Every branch returns null.
                var start = int.Parse(param.ToString());
                SetStart(start);
            }

            return null;
        }

        private void SetStart(int start)
        {
            _instance.setIntOption("fp/player/seek-at-start", start);
        }

        private void SetKeyIv(string key, string iv)
        {
            _instance.setKeyIv(key, iv);
        }

        /// <summary>
        /// Applies the playback preset one option at a time. An exception from any setter is
        /// swallowed, so the options after the failing one stay unapplied and the caller gets no
        /// error.
        /// </summary>
        private void PlaybackInit()
        {
            try
            {
                _instance.setIntOption("fp/codec/threads", 1);
                _instance.setIntOption("fp/player/max-fps", 30);
                _instance.setIntOption("fp/player/framedrop", 15);
                _instance.setIntOption("fp/player/soundtouch", 0);
                _instance.setIntOption("fp/player/packet-buffering", 0);
                _instance.setIntOption("fp/player/seek-by-bytes", 0);
                _instance.setIntOption("fp/player/skip_loop_filter", 48);
                _instance.setIntOption("fp/player/lip_sync", 1);
                _instance.setOption("fp/format/user_agent", "fastplayer");
                _instance.setIntOption("fp/format/timeout", 30000000);
                _instance.setIntOption("fp/format/fast_find_info", 1);
                _instance.setIntOption("fp/format/flush_packets", 1);
                _instance.setIntOption("fp/format/skip_estimate_timings", 1);
                _instance.setOption("fp/sws/sws_flags", "bilinear");

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Applies the recording preset. Unlike PlaybackInit, it turns on rtsp-record and
        /// start-on-prepared, sets the volume option to 0, picks tcp as RTSP transport and sets
        /// reconnect to 5. Failures are swallowed the same way.
        /// </summary>
        private void RecordInit()
        {
            try
            {
                _instance.setIntOption("fp/player/max-fps", 30);
                _instance.setIntOption("fp/player/framedrop", 15);
                _instance.setIntOption("fp/player/start-on-prepared", 1);
                _instance.setIntOption("fp/player/packet-buffering", 0);
                _instance.setIntOption("fp/player/misse-gop-packets", 1);
                _instance.setIntOption("fp/player/rtsp_teardown", 1);
                _instance.setIntOption("fp/player/rtsp-record", 1);
                _instance.setIntOption("fp/player/volume", 0);
                _instance.setIntOption("fp/codec/threads", 1);
                _instance.setOption("fp/sws/sws_flags", "bilinear");
                _instance.setIntOption("fp/format/reconnect", 5);
                _instance.setIntOption("fp/format/fast_find_info", 1);
                _instance.setIntOption("fp/format/stimeout", 60000000);
                _instance.setOption("fp/format/rtsp_transport", "tcp");
            }
            catch (Exception)
            {

            }
        }
    }

}
