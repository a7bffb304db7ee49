/*
 * Keeps a registry of media players keyed by window handle and sets up the native player SDK they
 * run on. The static instance's constructor initializes the SDK and hooks the child-termination
 * and log callbacks. AddPlayer makes sure a child process exists, then replaces any player bound
 * to the same window. Every read or change of the player list happens under a lock on the list
 * itself.
 */
using TalraLio;
using MiraVex.Sdk;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DrareTra.Helpers;

namespace TELNERIO.VLC.FastPlayerWrapper
{
    public class FastPlayerInstance
    {
        private const string _fastPlayerChildProcessName = "KJuni_ChildPro";
        private List<IFastPlayer> _players = new List<IFastPlayer>();

        /// <summary>
        /// Creating this instance runs the constructor's SDK setup when the class's static fields
        /// are initialized.
        /// </summary>
        internal static FastPlayerInstance instance = new FastPlayerInstance();

        public FastPlayerInstance()
        {
            string[] separatedArg = Environment.GetCommandLineArgs();
            KJUNI_CONFIG config = new KJUNI_CONFIG()
            {
                defaultNum = 1,
                maxNum = 10,
                perNum = 10,
                logPath = AppDomain.CurrentDomain.BaseDirectory + "logs"
            };
            KJuniSdk.instance.initialize(ref config);
            // The delegate is kept in a static field so it stays reachable after it is handed to
            // the SDK. An unreferenced delegate could be garbage-collected while native code still
            // holds it.
            KJuniSdk.ctcb = new KJuniSdk.child_terminated_cb(ChildProcessTerminatedCallback);
            KJuniSdk.instance.addChildTerminatedCallback(KJuniSdk.ctcb);
            KJuniSdk.logcb = new KJuniSdk.fastplayer_log_back(FastplayerLogCallback);
            KJuniSdk.instance.setLogCallback(KJuniSdk.logcb);
        }

        internal void ChildProcessTerminatedCallback(Int64 pid, int reason)
        {
            lock (_players)
            {
                // FindAll returns a new list, so a callback that removes players from _players
                // does not disturb this loop. The reason code is not used.
                var cps = _players.FindAll(obj => obj.ProcessID == pid);
                foreach (var item in cps)
                {
                    item.ChildProcessTerminatedCallback?.Invoke();
                }
            }
        }

        internal static void FastplayerLogCallback(int level,IntPtr msg)
        {
            var strmsg = Marshal.PtrToStringAnsi(msg);
            LogHelper.WriteLog($"log_back level:{level}  msg:{strmsg}");
        }

        internal IFastPlayer GetPlayerByHwnd(IntPtr hwnd)
        {
            lock (_players)
            {
                return _players.FirstOrDefault(obj => obj.Hwnd == hwnd);
            }
        }

        internal void RemovePlayerByHwnd(IntPtr hwnd)
        {
            lock (_players)
            {
                var old = _players.FirstOrDefault(obj => obj.Hwnd == hwnd);
                if (old != null)
                {
                    if (old.IsPlaying()) old.Stop();
                    old.Destory();
                    _players.Remove(old);
                }
            }
        }

        internal void AddPlayer(IntPtr hwnd, Func<IFastPlayer> constuct)
        {
            // When no process with the child name is running, one is requested from the SDK and
            // the thread waits 350 ms before constructing. This check runs outside the lock.
            var processs = Process.GetProcessesByName(_fastPlayerChildProcessName);
            if (processs.Length == 0)
            {
                KJuniSdk.instance.addProcess(1);
                System.Threading.Thread.Sleep(350);
            }
            lock (_players)
            {
                // This keeps at most one entry per window, since the old player is stopped and
                // destroyed first. Re-entering the lock is fine because Monitor locks are
                // reentrant. If constuct throws, the old player is already gone and nothing is
                // added.
                RemovePlayerByHwnd(hwnd);
                var instance = constuct.Invoke();
                _players.Add(instance);
            }
        }
    }
}
