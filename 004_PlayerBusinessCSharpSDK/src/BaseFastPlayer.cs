/*
 * Holds a window handle and looks up the shared native player for that handle through the
 * process-wide FastPlayerInstance on every access. Subclasses set hwnd and register a player in
 * InitPlayer. The public methods then forward playback, picture, audio, snapshot and recording
 * calls to whatever player is registered at that moment. Each forwarding call is skipped when no
 * handle is set or the lookup yields null, and getters then return a fixed fallback such as 0.0f,
 * -1 or null. Dispose unregisters and clears the handle, and after that every call becomes a
 * no-op.
 */
using TalraLio;
using TalraLio.Shared;
using UMPState = TalraLio.Shared.UnionVideoPlayerNode.UMPState;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;

namespace PlayerBusinessCSharpSDK
{
    /// <summary>
    /// 注意：
    /// Dispose方法必须在所有业务返回前主动调用，帮助FastPlayerInstance回收不再使用的播放器
    /// </summary>
    /// 
    public class BaseFastPlayer
    {
        /// <summary>
        /// One registry shared by every player object: subclasses add their player under their
        /// handle, and Dispose removes it.
        /// </summary>
        internal static FastPlayerInstance fp = FastPlayerInstance.Instance;
        /// <summary>
        /// Resolved again on each read, so a method that reads player twice does two lookups. With
        /// hwnd unset it returns null without touching the registry.
        /// </summary>
        internal IFastPlayer player
        {
            get
            {
                if (IntPtr.Zero == hwnd)
                {
                    return null;
                }
                return fp.GetPlayerByHwnd(hwnd);
            }
            set
            {
            }
        }

        /// <summary>
        /// Path of the recording in progress. VideoToggleRecord compares against it to choose
        /// between start and stop, and it is null or empty while nothing is recording.
        /// </summary>
        private string recordPath = "";

        /// <summary>
        /// Raised by subclasses when they translate native player events into a state.
        /// </summary>
        public Action<PlayerStateTypeEnum> PlayerStateChanged;

        /// <remarks>
        /// string是事件名，object是事件的额外附加参数
        /// </remarks>
        public Func<string, object, object> BusinessCallback;

        /// <summary>
        /// Zero means not yet initialized or already disposed; subclasses assign it in InitPlayer.
        /// </summary>
        protected IntPtr hwnd = IntPtr.Zero;

        /// <summary>
        /// Empty here. Each subclass stores the handle, registers a player factory with fp and may
        /// send an init action.
        /// </summary>
        public virtual void InitPlayer(IntPtr handle)
        {
            
        }

        public virtual void Play(string param)
        {
            player?.Play(param);
        }
        /// <summary>
        /// Acts as a toggle: a paused player is resumed, and a player in any other state is asked
        /// to pause.
        /// </summary>
        public virtual void Pause()
        {
            if (player == null)
            {
                return;
            }
            if (player.GetState() == (int)UMPState.UMP_STATE_PAUSED)
            {
                player.Resume();
            }
            else
            {
                player.Pause();
            }
        }
        public virtual void Stop()
        {
            player?.Stop();
        }

        /// <summary>
        /// Only 1 turns hardware acceleration on; every other value, including 0 and negatives,
        /// turns it off.
        /// </summary>
        public virtual void VideoSetDecoderType(int type)
        {
            if (type == 1)
            {
                player?.OpenHWaccelAttributes();
            }
            else
            {
                player?.CloseHWaccelAttributes();
            }
        }

        public virtual void VideoSetAspectRatio(int aRatio)
        {
            player?.SetScalingMode(aRatio);
        }

        /// <summary>
        /// Index 4 is also the one VideoGetContrast reads, so setter and getter must keep the same
        /// index. The brightness, hue and saturation pairs share their indices in the same way.
        /// </summary>
        public virtual void VideoSetContrast(float value)
        {
            player?.SetAttributes(4, value);
        }

        public virtual void VideoSetBrightness(float value)
        {
            player?.SetAttributes(6, value);
        }

        public virtual void VideoSetHue(float value)
        {
            player?.SetAttributes(11, value);
        }

        public virtual void VideoSetSaturation(float value)
        {
            player?.SetAttributes(5, value);
        }

        /// <summary>
        /// Returns 0.0f with no player, which a caller can't tell apart from a real zero.
        /// </summary>
        public virtual float VideoGetContrast()
        {
            if (player == null)
            {
                return 0.0f;
            }
            return player.GetAttributes(4);
        }

        public virtual float VideoGetBrightness()
        {
            if (player == null)
            {
                return 0.0f;
            }
            return player.GetAttributes(6);
        }

        public virtual float VideoGetHue()
        {
            if (player == null)
            {
                return 0.0f;
            }
            return player.GetAttributes(11);
        }

        public virtual float VideoGetSaturation()
        {
            if (player == null)
            {
                return 0.0f;
            }
            return player.GetAttributes(5);
        }

        public virtual void SetVideoVolume(int value)
        {
            player?.SetVolume(value);
        }

        /// <summary>
        /// -1 signals that no player is bound.
        /// </summary>
        public virtual int GetVideoVolume()
        {
            if (player == null)
            {
                return -1;
            }
            return player.GetVolume();
        }

        public virtual void SetMute(bool isMute)
        {
            player?.SetMute(isMute);
        }

        /// <summary>
        /// The corner and colour are fixed to top-right and red, so only the text and size come
        /// from the caller. Returns -1 with no player, otherwise the player's own result.
        /// </summary>
        public virtual int SetTextWatermark(string textWatermark, int fontSize)
        {
            if (player == null)
            {
                return -1;
            }
            return player.SetTextWatermark(textWatermark, TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_SCREEN_CORNER.UMP_WATERMARK_TOP_RIGHT, TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_COLOR.UMP_WATERMARK_COLOR_RED, fontSize);
        }

        /// <summary>
        /// Creates the folder if needed and joins path and name with a backslash, e.g. "C:\snaps"
        /// and "a.jpg" give "C:\snaps\a.jpg". Returns false only when an exception is thrown, so
        /// with no player it still returns true.
        /// </summary>
        public virtual bool VideoTakeSnapShot(string path, string name)
        {
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                string snapPath = path+"\\"+ name;
                player?.TakeSnapshot(snapPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual void VideoGaussianblur(int value)
        {
            player?.VideoGaussianblurMipMap(value);
        }
        /// <summary>
        /// Toggles on the full target path, e.g. "D:\rec" and "cam1" give "D:\rec\cam1.mp4". If
        /// that exact path is the one recording, the recording stops and the stored path is
        /// cleared. Any other path issues StartRecord without calling StopRecord. The result is
        /// always true.
        /// </summary>
        public virtual bool VideoToggleRecord(string path, string name)
        {
            string recordPath = path + "\\" + name + ".mp4";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            if (!String.IsNullOrWhiteSpace(this.recordPath) && this.recordPath.Equals(recordPath))
            {
                player?.StopRecord();
                this.recordPath = null;
                Console.WriteLine("FastPlayer结束录像");
            }
            else
            {
                player?.StartRecord(recordPath);
                this.recordPath = recordPath;
                Console.WriteLine("FastPlayer开始录像");
            }
            return true;
        }

        /// <summary>
        /// Unregisters the handle and zeroes it, so any later call on this object finds no player.
        /// </summary>
        public virtual void Dispose()
        {
            fp.RemovePlayerByHwnd(hwnd);
            hwnd = IntPtr.Zero;
        }

        /// <summary>
        /// Both SetVideoTime overloads throw unless a subclass overrides them. CloudPlayer
        /// overrides the long form and SDCardPlayer the string form.
        /// </summary>
        public virtual void SetVideoTime(long time)
        {
            throw new NotImplementedException();
        }
        public virtual void SetVideoTime(string date)
        {
            throw new NotImplementedException();
        }

        public virtual void VideoNextFrame()
        {
            player?.StepPlay();
        }

        public virtual void SetWindowSize(int w, int h)
        {
            player?.SetWindowSize(w, h);
        }

        public virtual void SetRate(float rate)
        {
            player?.SetSpeed(rate);
        }

        /// <summary>
        /// -1 signals that no player is bound.
        /// </summary>
        public virtual long GetDuration()
        {
            if (player == null)
            {
                return -1;
            }
            return player.GetDuration();
        }

        /// <summary>
        /// Empty by default; LivePlayer overrides it to return the player's debug text.
        /// </summary>
        public virtual String GetDebugInfo()
        {
            return "";
        }

        /// <summary>
        /// 向业务库传递方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="param"></param>
        /// <returns>返回结果都是object？</returns>
        /// <remarks>
        /// a: 不想因为一个刚需暴露整个player，所以用转发字符的方式调用接口
        ///
        /// b: default和client统一使用这个接口，改变player内部的播放状态。
        /// 如果需要获取到player对象，在业务库中获取player，再做操作
        /// </remarks>
        public virtual object BusinessMethod(String method, object param)
        {
            // The base forwards nothing and returns null; subclasses pass the method name on to
            // the player's Action.
            return null;
        }
    }
}
