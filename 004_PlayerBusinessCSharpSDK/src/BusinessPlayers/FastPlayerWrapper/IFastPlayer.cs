/*
 * Defines the common player contract and the JSON shape of its debug report. IFastPlayer is a base
 * class whose virtual members do nothing by default and return placeholder results. Subclasses
 * override only what their native engine supports. Its Hwnd and ProcessID are the keys the
 * registry uses to route events and process-termination notices.
 */
using Newtonsoft.Json;
using System;

namespace PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper
{
    /// <summary>
    /// Plain holder whose public fields are written to JSON by GetDebugInfo; Newtonsoft serializes
    /// public fields by default.
    /// </summary>
    internal class DebugInfo
    {
        public string protocol;
        public long resW;
        public long resH;
        public float decodeFrameRate;
        public float playFrameRate;
        public float dropRate;
        public string videoCodcType;
        public string audioCodcType;
    }
    internal class IFastPlayer
    {
        /// <summary>
        /// Invoked by the registry when the native child process whose id matches ProcessID
        /// terminates.
        /// </summary>
        internal Action ChildProcessTerminatedCallback;

        /// <summary>
        /// Receives engine events with the same eight arguments the native dispatcher gets.
        /// Wrappers whose engine has no extra pointer pass IntPtr.Zero.
        /// </summary>
        internal Action<IntPtr/** uvpn*/, IntPtr/** userdata */, int/** what */, long/** arg1 */, long /** arg2 */, string/** strarg1 */, string/** strarg2 */, IntPtr/** extra */> FastPlayerEventCallback;

        /// <summary>
        /// Registry key: lookup, removal and event routing all compare against this handle.
        /// </summary>
        internal IntPtr Hwnd { get; set; }
        /// <summary>
        /// Left at 0 unless a subclass sets it; compared with the pid reported by the native
        /// termination callback.
        /// </summary>
        internal long ProcessID { get; set; }

        internal virtual void Destory() { }
        internal virtual void Play(string media) { }
        internal virtual void Stop() { }
        internal virtual long GetCurrentPosition() { return 0; }
        internal virtual bool IsPlaying() { return false; }
        internal virtual int GetState() { return 0; }
        internal virtual void SetVolume(float volume) { }
        /// <summary>
        /// Defaults such as -1 here and in SetAttributes, GetAttributes and VideoGaussianblurMipMap
        /// mark an unsupported operation on the base class.
        /// </summary>
        internal virtual int GetVolume() { return -1; }
        internal virtual void SetMute(bool isMute) { }
        internal virtual void TakeSnapshot(string path) { }
        internal virtual void SetWindowSize(int width, int height) { }
        internal virtual void StepPlay() { }
        internal virtual void StartRecord(string path) { }
        internal virtual void StopRecord() { }
        internal virtual void SetSpeed(float speed) { }
        internal virtual void SetScalingMode(int mode) { }
        internal virtual void Pause() { }
        internal virtual void Resume() { }
        internal virtual int SetAttributes(int attributes, float param) { return -1; }
        internal virtual float GetAttributes(int attributes) { return -1; }
        internal virtual int VideoGaussianblurMipMap(int mipmap) { return -1; }
        internal virtual void OpenHWaccelAttributes() {  }
        internal virtual void CloseHWaccelAttributes() {  }
        internal virtual long GetDuration() { return 0; }
        /// <summary>
        /// Default is an empty JSON object rather than null.
        /// </summary>
        internal virtual string GetDebugInfo() { return "{}"; }
        internal virtual void Seek(string seekTo) { }

        internal virtual int SetTextWatermark(string text, TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_SCREEN_CORNER screenCorner, TalraLio.Shared.UnionVideoPlayerNode.UMP_WATERMARK_COLOR color, int fontSize) { return -1; }
        /// <summary>
        /// String-keyed extension point for engine-specific operations; the base returns null for
        /// every method name.
        /// </summary>
        internal virtual object Action(string method, object param) { return null; }
    }
}
