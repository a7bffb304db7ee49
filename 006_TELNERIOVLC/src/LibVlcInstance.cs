/*
 * Holds one native libvlc instance handle for the player: the constructor turns the arguments into
 * a native array, creates the instance with libvlc_new and sets its user agent to the assembly
 * name. Dipose releases the handle and the finalizer calls it, and libvlc_log_set forwards a log
 * callback using the same handle.
 */
using System;
using System.Reflection;
using DrareTra.Helpers;

namespace TELNERIO.VLC
{
    /// <summary>
    /// vlc instance
    /// </summary>
    internal class LibVlcInstance
    {
        /// <summary>
        /// instance handle
        /// </summary>
        internal IntPtr Pointer
        {
            get
            {
                return _libPointer;
            }
            private set
            {
                _libPointer = value;
            }
        }

        /// <summary>
        /// instance handle
        /// </summary>
        private IntPtr _libPointer = IntPtr.Zero;

        /// <summary>
        /// instance construction
        /// </summary>
        /// <param name="args">param</param>
        internal LibVlcInstance(string[] args)
        {
            // Null or empty args are rejected before any native call, so libvlc_new always gets at
            // least one argument.
            if (args == null || args.Length == 0)
            {
                throw new ArgumentNullException();
            }

            IntPtr argv = VLCPlayer._StrAryToIntPtr(args);
            if (argv == IntPtr.Zero)
            {
                throw new NullReferenceException();
            }

            try
            {
                // args.Length is passed as the count for the converted array, so the two must
                // describe the same strings.
                Pointer = SafeNativeMethods.libvlc_new(args.Length, argv);
                if (IntPtr.Zero == Pointer)
                {
                    throw new NullReferenceException();
                }
                SafeNativeMethods.libvlc_set_user_agent(Pointer, Assembly.GetAssembly(typeof(VLCPlayer)).FullName, "");
                LogHelper.WriteLog("GetGlobalLibVlcInstance create end");
            }
            catch (Exception ex)
            {
                // Any failure in the try, including the zero-handle check above, reaches the
                // caller as a plain Exception carrying the original text.
                throw new Exception("libvlc_new exception! : " + ex.ToString());
            }

        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~LibVlcInstance()
        {
            Dipose();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        internal void Dipose()
        {
            // Zeroing after release means an explicit Dipose followed by the finalizer releases
            // the handle only once.
            if (IntPtr.Zero != _libPointer)
            {
                SafeNativeMethods.libvlc_release(_libPointer);
                _libPointer = IntPtr.Zero;
            }
        }
        internal void libvlc_log_set(InternalLogCallback callback, IntPtr usr_data)
        {
            try
            {
                SafeNativeMethods.libvlc_log_set(_libPointer, callback, usr_data);
            }
            catch (Exception)
            {
                // Errors are only logged here, so the caller gets no sign that the callback was
                // not set.
                LogHelper.WriteLog("[vlc_check]:_SetVlcLogCallback exception!", LogType.ERROR);
            }
        }
    }
}
