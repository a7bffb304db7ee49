/*
 * P/Invoke bindings to a native exception collector loaded from the relative path
 * ExceptionCollector\\host.dll. They cover a hang plugin, a crash plugin, their stop calls and a
 * forced crash.
 */
using System.Runtime.InteropServices;


namespace DrareTra.ExcetionCollector
{
    /// <summary>
    /// Skips the runtime's unmanaged-code security stack walk on each call.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    static class Wrapper
    {
        private const string dll_name = "ExceptionCollector\\host.dll";


        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void TimeoutCallback([MarshalAs(UnmanagedType.LPStr)]string filename, [MarshalAs(UnmanagedType.LPStr)]string path, [MarshalAs(UnmanagedType.LPStr)]string createtime);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CheckCallback();

        /// <summary>
        /// These strings use the default ANSI marshaling, while init_crash_plugin marks its strings
        /// as UTF-16. The callback delegates passed in must stay referenced from managed code as
        /// long as native code may call them.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern int init_hang_plugin(long processid, string pipename, string path,
            byte dumptype, int timeout, int checkFreq, int dumpTimes, TimeoutCallback timeoutCb, CheckCallback checkCb);

        /// <summary>
        /// stackInfo has no MarshalAs, so it uses the default string marshaling, unlike filename.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CrashCallback([MarshalAs(UnmanagedType.LPWStr)]string filename, bool success,
           string stackInfo);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern int init_crash_plugin(
            [MarshalAs(UnmanagedType.LPWStr)]string pipename,
            [MarshalAs(UnmanagedType.LPWStr)]string path,
            CrashCallback crashCb);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern int stop_hang_plugin();

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern int stop_crash_plugin();

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern int crash_now();
    }
}
