/*
 * Defines the common player surface that FastPlayerInstance stores and drives. It holds a window
 * handle and a child process id used to look players up, two callback fields, and virtual
 * operations. Their defaults do nothing or return 0, false or null, and subclasses override what
 * their backend supports.
 */
using System;
using System.Runtime.CompilerServices;

namespace TELNERIO.VLC.FastPlayerWrapper
{
    internal class IFastPlayer
    {
        public IntPtr Hwnd { get; set; }
        public Int64 ProcessID { get; set; }

        /// <summary>
        /// FastPlayerInstance invokes this when the SDK reports that the child process whose id
        /// equals ProcessID has ended.
        /// </summary>
        public Action ChildProcessTerminatedCallback;

        public Action<IntPtr, IntPtr, int, Int64, Int64, string, string, IntPtr> FastPlayerEventCallback;

        public virtual void Destory()
        {

        }
        public virtual void Play(string media)
        {

        }
        public virtual void Stop()
        {

        }
        public virtual Int64 GetCurrentPosition()
        {
            return 0;
        }
        /// <summary>
        /// Because this default is false, RemovePlayerByHwnd never calls Stop on a player that does
        /// not override it.
        /// </summary>
        public virtual bool IsPlaying()
        {
            return false;
        }
        public virtual int GetState()
        {
            return 0;
        }
        public virtual void SetVolume(float volume)
        {

        }
        public virtual void TakeSnapshot(string path)
        {

        }
        public virtual void SetWindowSize(int width, int height)
        {

        }
        public virtual void StepPlay()
        {

        }
        public virtual void StartRecord(string path)
        {

        }
        public virtual void StopRecord()
        {

        }
        public virtual void SetSpeed(float speed)
        {

        }
        public virtual void SetScalingMode(int mode)
        {

        }
        public virtual void Pause()
        {

        }
        public virtual void Resume()
        {

        }
        public virtual Int64 GetDuration()
        {
            return 0;
        }
        public virtual void Seek(string seekTo)
        {

        }
        public virtual object Action(string method, object param)
        {
            return null;
        }
    }
}
