/*
 * KJuniSdk exposes four native entry points of the Constants.LibraryName library as instance
 * methods on a shared instance. Each method passes its argument straight to a Cdecl import and
 * returns the native int unchanged. Nothing here checks that int or keeps a delegate alive on its
 * own.
 */
using System;
using System.Runtime.InteropServices;
using MiraVex.Sdk;

namespace TalraLio
{
    /// <summary>
    /// The device SDK's start-up calls (libKJuni-pc-wrapper): configuration, the log callback and
    /// the child processes that host players.
    /// </summary>
    public class KJuniSdk
    {
        /// <summary>
        /// KJuniSdk holds no instance state, so this shared object only gives callers one place to
        /// reach the imports.
        /// </summary>
        public static KJuniSdk instance = new KJuniSdk();

        /// <summary>
        /// The pid is a long on the managed side. The Cdecl attribute must match how the native
        /// library calls back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void child_terminated_cb(long pid, int reason);

        /// <summary>
        /// msg arrives as an IntPtr, not a string, so the handler must read the text from the
        /// pointer itself.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void fastplayer_log_back(int level, IntPtr msg);

        /// <summary>
        /// Kept here so that the delegates live as long as native code may call them.
        /// </summary>
        public static child_terminated_cb ctcb;
        /// <summary>
        /// logcb does the same job for the log callback. setLogCallback does not assign it, so the
        /// caller must store the delegate here.
        /// </summary>
        public static fastplayer_log_back logcb;

        [DllImport(Constants.LibraryName, EntryPoint = "KJuni_initialize", CallingConvention = CallingConvention.Cdecl)]
        private static extern int c_initialize(ref KJUNI_CONFIG config);

        [DllImport(Constants.LibraryName, EntryPoint = "KJuni_add_child_terminated_callback", CallingConvention = CallingConvention.Cdecl)]
        private static extern int c_addChildTerminatedCallback(child_terminated_cb callback);

        [DllImport(Constants.LibraryName, EntryPoint = "KJuni_set_log_callback", CallingConvention = CallingConvention.Cdecl)]
        private static extern int c_setLogCallback(fastplayer_log_back callback);

        [DllImport(Constants.LibraryName, EntryPoint = "KJuni_add_process", CallingConvention = CallingConvention.Cdecl)]
        private static extern int c_addProcess(int count);

        /// <summary>
        /// Because config is passed by ref, the native side works on the caller's struct and can
        /// write into it.
        /// </summary>
        public int initialize(ref KJUNI_CONFIG config)
        {
            return c_initialize(ref config);
        }

        public int addChildTerminatedCallback(child_terminated_cb callback)
        {
            return c_addChildTerminatedCallback(callback);
        }

        public int setLogCallback(fastplayer_log_back callback)
        {
            return c_setLogCallback(callback);
        }

        public int addProcess(int count)
        {
            return c_addProcess(count);
        }
    }
}
