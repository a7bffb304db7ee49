/*
 * Bridges native hang and crash monitors to managed code. The constructor binds three private
 * handlers to delegate fields, and the Start methods pass those delegates to the native Wrapper.
 * Each handler forwards what native code reports to the matching public Action, if one is set. The
 * finalizer stops both monitors.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DrareTra.Helpers;


namespace DrareTra.ExcetionCollector
{
    public class ExceptionCollector
    {
        public Action<string, string, string> OnTimeout;

        public Action<object> OnCheck;

        public Action<string, bool, string> OnCrash;

        /// <summary>
        /// Holding the delegates in fields keeps them reachable for as long as this object lives,
        /// so the garbage collector does not reclaim what native code holds.
        /// </summary>
        private Wrapper.TimeoutCallback _timeout;
        private Wrapper.CheckCallback _check;
        private Wrapper.CrashCallback _crash;

        public int StartHangMonitor(string pipename, string path, byte dumptype, int timeout, int checkFreq, int dumpTimes)
        {
            return Wrapper.init_hang_plugin(Process.GetCurrentProcess().Id, pipename, path, dumptype, timeout, checkFreq, dumpTimes, _timeout, _check);
        }

        public int StartCrashMonitor([MarshalAs(UnmanagedType.LPWStr)] string pipename, [MarshalAs(UnmanagedType.LPWStr)] string path)
        {
            return Wrapper.init_crash_plugin(pipename, path, _crash);
        }

        public void CrashNow()
        {
            Wrapper.crash_now();
        }


        public ExceptionCollector()
        {
            this._timeout += this.OnTimeoutCallback;
            this._check += this.OnCheckCallback;
            this._crash += this.OnCrashCallback;
        }

        ~ExceptionCollector()
        {
            Wrapper.stop_crash_plugin();
            Wrapper.stop_hang_plugin();
        }

        private void OnTimeoutCallback(string filename, string path, string createtime)
        {
            OnTimeout?.Invoke(filename, path, createtime);
        }

        private void OnCheckCallback()
        {
            // The check notification carries no data, so subscribers always receive null.
            OnCheck?.Invoke(null);
        }

        private void OnCrashCallback([MarshalAs(UnmanagedType.LPWStr)] string filename, bool success, string stackInfo)
        {
            OnCrash?.Invoke(filename, success, stackInfo);
        }

    }
}
