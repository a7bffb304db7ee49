/*
 * Wraps the native union player node for live, recorded and playback streaming behind the shared
 * player contract. The constructor creates the native node, binds it to the window and hooks its
 * events to the registry's static dispatcher. It also records the child process id so termination
 * notices can find this player. Most methods pass straight through to the engine. Stream profiles,
 * decryption keys, user info and other named options arrive through Action as string-named
 * commands and become engine options. GetDebugInfo reads several numeric engine properties and
 * turns them into a JSON report with codec names.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper
{
    internal class UnionVideoPlayerNode : IFastPlayer
    {
        /// <summary>
        /// Null after Destory; GetDebugInfo checks for this, and the other members assume it is
        /// set.
        /// </summary>
        private TalraLio.Shared.UnionVideoPlayerNode _instance;

        internal UnionVideoPlayerNode(IntPtr handle)
        {
            // The engine event delegate is stored on the native wrapper's event_cb field, so it
            // stays referenced as long as that object does.
            _instance = TalraLio.Shared.UnionVideoPlayerNode.newInstance(0);
            _instance.setHwnd(handle);     
            _instance.event_cb = new TalraLio.Shared.UnionVideoPlayerNode.fastplayer_event_cb(FastPlayerInstance.StaticFastPlayerEventCallback);
            // Every node shares FastPlayerInstance.StaticFastPlayerEventCallback. That dispatcher
            // picks the target player by comparing its userdata argument with Hwnd, which is set
            // to handle below.
            _instance.setEventCallback(handle, _instance.event_cb);
            Hwnd = handle;
            // The child pid is matched by FastPlayerInstance.ChildProcessTerminatedCallback to
            // notify this player when its engine process dies.
            ProcessID = _instance.getChildPid();
        }

        internal override void Destory()
        {
            _instance.Dispose();
            _instance = null;
        }

        internal override void Play(string media)
        {
            // The source must be set before prepareAsync. Preparation runs asynchronously and its
            // progress comes back as engine events.
            _instance.setDataSource(media);
            _instance.prepareAsync();
        }

        internal override void Stop()
        {
            _instance.stop();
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
            return _instance.getState();
        }

        internal override void SetVolume(float volume)
        {
            _instance.setPlaybackVolume(volume);
        }

        internal override void TakeSnapshot(string path)
        {
            _instance.takeSnapshot(path);
        }

        internal override void SetWindowSize(int width, int height)
        {
            _instance.setWindowSize(width, height);
        }

        internal override void StepPlay()
        {
            _instance.stepPlay();
        }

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
            _instance.setSpeed(speed);
        }

        internal override void SetScalingMode(int mode)
        {
            _instance.setScalingMode(mode);
        }

        internal override void Pause()
        {
            _instance.pause();
        }

        internal override void Resume()
        {
            // Resuming after Pause calls the engine's start.
            _instance.start();
        }

        internal override int SetAttributes(int attributes, float param)
        {
            return _instance.setAttributes(attributes, param);
        }

        internal override float GetAttributes(int attributes)
        {
            return _instance.getAttributes(attributes);
        }

        internal override int VideoGaussianblurMipMap(int mipmap)
        {
            return _instance.VideoGaussianblurMipMap(mipmap);
        }

        internal override void OpenHWaccelAttributes()
        {
            // The option is set before opening hardware acceleration, and CloseHWaccelAttributes
            // sets it back to 0 before closing.
            _instance.setIntOption("fp/player/ffmpeg-d3d11va-or-dxva2", 1);
            _instance.openHWaccelAttributes();
        }

        internal override void CloseHWaccelAttributes()
        {
            _instance.setIntOption("fp/player/ffmpeg-d3d11va-or-dxva2", 0);
            _instance.closeHWaccelAttributes();
        }

        internal override long GetDuration()
        {
            return _instance.playerGetDuration();
        }

        internal override void Seek(string seekTo)
        {
            // seekTo must be a decimal integer string; long.Parse throws FormatException
            // otherwise, and the exception is not caught here.
            _instance.seekTo(long.Parse(seekTo));
        }

        internal override int GetVolume()
        {
            // Truncates the native playback volume toward zero when casting to int.
            return (int)_instance.getPlaybackVolume();
        }

        internal override int SetTextWatermark(string textWatermark,
            TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_SCREEN_CORNER screenCorner,
            TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_COLOR color,
            int fontSize)
        {
            return _instance.setTextWatermark(textWatermark,
                screenCorner, color, fontSize);
        }

        /// <summary>
        /// Returns null once the node is destroyed. Otherwise it returns a JSON DebugInfo whose
        /// protocol is always "rtsp". Properties the engine cannot supply come back as the -1
        /// default.
        /// </summary>
        internal override string GetDebugInfo()
        {
            if (_instance == null)
            {
                return null;
            }
            var dbinfo = new DebugInfo();
            dbinfo.protocol = "rtsp";
            dbinfo.resW = _instance.getLongProperty(20031, -1);
            dbinfo.resH = _instance.getLongProperty(20032, -1);
            dbinfo.decodeFrameRate = _instance.getFloatProperty(10001, -1);
            dbinfo.playFrameRate = _instance.getFloatProperty(10002, -1);
            dbinfo.dropRate = _instance.getFloatProperty(10007, -1);

            // The engine's numeric codec id is mapped to a name. For example, 27 gives "H264", -1
            // (the default when no value is available) gives "N/A", and any unlisted value gives
            // "Other".
            var videoCode = _instance.getLongProperty(20033, -1);
            var videoCodcType = "";
            if (videoCode == 27)
            {
                videoCodcType = "H264";
            }
            else if (videoCode == 173)
            {
                videoCodcType = "HEVC";
            }
            else if (videoCode == 82)
            {
                videoCodcType = "AVS";
            }
            else if (videoCode == 192)
            {
                videoCodcType = "SVAC";
            }
            else if (videoCode == 194)
            {
                videoCodcType = "AVS3";
            }
            else if (videoCode == 270)
            {
                videoCodcType = "SVAC2";
            }
            else if (videoCode == 271)
            {
                videoCodcType = "SVAC3";
            }
            else if (videoCode == 0x00010007)
            {
                videoCodcType = "G711A";
            }
            else if (videoCode == 0x00015002)
            {
                videoCodcType = "AAC";
            }
            else if (videoCode == 0x0001506A)
            {
                videoCodcType = "SVAC2";
            }
           
            else if (videoCode == -1)
            {
                videoCodcType = "N/A";
            }
            else
            {
                videoCodcType = "Other";
            }
            dbinfo.videoCodcType = videoCodcType;

            // Same scheme for audio: 0x00010006 gives "G711U", -1 gives "N/A", and anything
            // unlisted gives "Other".
            var audioCode = _instance.getLongProperty(20034, -1);
            var audioCodcType = "";
            if (audioCode == 0x00010006)
            {
                audioCodcType = "G711U";
            }
            else if (audioCode == 0x00010007)
            {
                audioCodcType = "G711A";
            }
            else if (audioCode == 0x00015002)
            {
                audioCodcType = "AAC";
            }
            else if (audioCode == -1)
            {
                audioCodcType = "N/A";
            }
            else
            {
                audioCodcType = "Other";
            }
            dbinfo.audioCodcType = audioCodcType;

            return JsonConvert.SerializeObject(dbinfo);
        }

        /// <summary>
        /// Dispatches on an exact, case-sensitive method name; every branch, and any unknown name,
        /// returns null. Branches that cast param to object[] need enough elements: two for
        /// SetKeyIv, QssServiceInit and Media35114Init, four for SetUserInfo. Otherwise indexing
        /// fails.
        /// </summary>
        internal override object Action(string method, object param)
        {
            if(method == "PlaybackInit")
            {
                PlaybackInit();
				
				return null;
            }
            else if (method == "RecordInit")
            {
                RecordInit();

                return null;
            }
            else if (method == "LiveInit")
            {
                LiveInit();

                return null;
            }
            else if (method == "SetKeyIv")
            {
                object[] param1 = param as object[];
                SetKeyIv(param1[0] as string, param1[1] as string);

                return null;
            }
            else if (method == "Start")
            {
                // param is turned into text and parsed, so both a boxed int 5 and the string "5"
                // give 5.
                SetStart(Int32.Parse(param.ToString()));

                return null;
            }
            else if (method == "QssServiceInit")
            {
                object[] param1 = param as object[];
                QssLiveInit(param1[0] as string, param1[1] as string);

                return null;
            }
            else if (method == "Media35114Init")
            {
                object[] param1 = param as object[];
                Media35114Init(param1[0] as string, param1[1] as string);

                return null;
            }
            else if (method == "LiveSensitive")
            {
                // bool.Parse accepts "True" or "true" (case-insensitive) and throws on anything
                // else.
                SetLiveSensitive(bool.Parse(param.ToString()));

                return null;
            }
            else if (method == "SetUserInfo")
            {
                object[] param1 = param as object[];
                // The fourth element must be a boxed int; any other type turns into a null int?
                // and then fails in SetUserInfo.
                SetUserInfo(param1[0] as string, param1[1] as string, param1[2] as string, param1[3] as int?);

                return null;
            }
			return null;
        }

        private void SetLiveSensitive(bool bOpen)
        {
            // Maps the flag to 1 or 0 for the engine's integer option.
            _instance.setIntOption("fp/player/low_delay_refresh", bOpen ? 1 : 0);
        }
        private void SetStart(int start)
        {
            _instance.setIntOption("fp/player/seek-at-start", start);
        }

        private void SetKeyIv(string key, string iv)
        {
            _instance.setKeyIv(key, iv);
        }

        private void SetUserInfo(string channel, string clientVersion, string uuid, int? isUpload)
        {
            // isUpload.Value throws InvalidOperationException when isUpload is null, so a value is
            // required.
            _instance.setUserInfo(channel, clientVersion, uuid, isUpload.Value );

            Console.WriteLine(string.Format("setUserInfo:{0},{1},{2},{3}", channel, clientVersion, uuid, isUpload.Value));
        }

        /// <summary>
        /// Applies the playback profile. Any exception is swallowed, and options after the failing
        /// one are left unset without notice.
        /// </summary>
        private void PlaybackInit()
        {
            try
            {
                _instance.setIntOption("fp/player/max-fps", 30);
                _instance.setIntOption("fp/player/framedrop", 15);
                _instance.setIntOption("fp/player/soundtouch", 0);
                _instance.setIntOption("fp/player/packet-buffering", 0);
                _instance.setIntOption("fp/player/seek_by_bytes", 1);
                _instance.setIntOption("fp/player/lip_sync", 1);
                _instance.setOption("fp/format/user_agent", "fastplayer");
                _instance.setIntOption("fp/format/timeout", 25000000);
                _instance.setIntOption("fp/format/fast_find_info", 1);
                _instance.setIntOption("fp/format/skip_estimate_duration_from_pts", 1);
                _instance.setIntOption("fp/codec/threads", 1);
            }
            catch (Exception es)
            {
            }
        }

        /// <summary>
        /// Recording profile: like playback it caps max-fps at 30 with framedrop 15. It also sets
        /// rtsp-record, volume 0, infinite buffering and TCP transport.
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
                _instance.setIntOption("fp/player/rtsp-record", 1);
                _instance.setIntOption("fp/player/volume", 0);
                _instance.setIntOption("fp/codec/threads", 1);
                _instance.setIntOption("fp/format/fast_find_info", 1);
                _instance.setIntOption("fp/format/timeout", 25000000);
                _instance.setIntOption("fp/player/infbuf", 1);
                _instance.setOption("fp/format/rtsp_transport", "tcp");
            }
            catch (Exception es)
            {
            }
        }

        /// <summary>
        /// Live profile: allows up to 50 fps with framedrop 0, enables infinite buffering and
        /// start-on-prepared, and uses TCP transport.
        /// </summary>
        private void LiveInit()
        {
            try
            {
                _instance.setIntOption("fp/player/infbuf", 1);
                _instance.setIntOption("fp/player/start-on-prepared", 1);
                _instance.setIntOption("fp/player/max-fps", 50);
                _instance.setIntOption("fp/player/framedrop", 0);
                _instance.setIntOption("fp/player/packet-buffering", 0);
                _instance.setIntOption("fp/player/misse-gop-packets", 1);
                _instance.setIntOption("fp/player/lip_sync", 1);

                _instance.setIntOption("fp/format/timeout", 25000000);
                _instance.setIntOption("fp/format/fast_find_info", 1);
                _instance.setOption("fp/format/rtsp_transport", "tcp");
                _instance.setIntOption("fp/codec/threads", 1);
            }
            catch (Exception es)
            {

            }
        }

        private void QssLiveInit(string key, string value)
        {
            // Writes the key and value through unchanged as a string option.
            _instance.setOption(key, value);
        }

        private void Media35114Init(string key, string  value)
        {
            try
            {
                // Keys containing "security_level" with a non-blank value are set as integers. For
                // example, value "2" calls setIntOption(key, 2). A non-numeric value throws
                // FormatException, which is caught, so nothing is set. All other keys, and blank
                // values, are set as strings.
                if (key.Contains("security_level") && !string.IsNullOrWhiteSpace(value))
                {
                    _instance.setIntOption(key, Convert.ToInt32(value));
                }
                else
                {
                    _instance.setOption(key, value);
                }
            }
            catch(Exception es)
            {
            }
        }
    }
}
