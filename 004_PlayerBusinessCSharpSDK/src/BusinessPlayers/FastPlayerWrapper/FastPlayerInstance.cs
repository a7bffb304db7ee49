/*
 * Keeps one process-wide registry of player wrappers keyed by window handle, and routes native
 * engine callbacks to the wrapper that owns them. Init must run first: it configures the native
 * SDK and registers the child-process termination and log callbacks. AddPlayer replaces any player
 * already on the same handle. Events from the native engine go through
 * StaticFastPlayerEventCallback, which finds the player by its userdata handle. A terminated child
 * process is matched to players by ProcessID. The _players list is shared by all of these paths,
 * and each one locks it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using static TalraLio.Shared.UnionVideoPlayerNode;

namespace PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper
{
    internal class FastPlayerInstance
    {
        /// <summary>
        /// Guarded by locking the list itself; at most one entry per Hwnd is kept because AddPlayer
        /// removes any existing one first.
        /// </summary>
        private List<IFastPlayer> _players = new List<IFastPlayer>();

        /// <summary>
        /// Single shared registry; the static event dispatcher and the termination callback both
        /// reach players through it.
        /// </summary>
        internal static FastPlayerInstance Instance = new FastPlayerInstance();

        internal FastPlayerInstance()
        { }

        /// <summary>
        /// Returns null when no registered player has this handle.
        /// </summary>
        internal IFastPlayer GetPlayerByHwnd(IntPtr hwnd)
        {
            lock (this._players)
            {
                return this._players.FirstOrDefault(obj => obj.Hwnd == hwnd);
            }
        }

        /// <summary>
        /// Tears down in this order: stop playback, destroy the native instance, then drop the
        /// wrapper. A handle that is not registered is ignored.
        /// </summary>
        internal void RemovePlayerByHwnd(IntPtr hwnd)
        {
            lock (this._players)
            {
                var player = this._players.FirstOrDefault(obj => obj.Hwnd == hwnd);
                if (player != null)
                {
                    player.Stop();
                    player.Destory();
                    this._players.Remove(player);
                }
            }
        }

        /// <summary>
        /// The constructor delegate runs inside the lock, so no other thread sees the list between
        /// removing the old player and adding the new one.
        /// </summary>
        internal void AddPlayer(IntPtr hwnd, Func<IFastPlayer> constuct)
        {
            lock (this._players)
            {
                // Monitor locks are re-entrant, so this call can lock _players again on the same
                // thread.
                this.RemovePlayerByHwnd(hwnd);
                var newPlayer = constuct();
                this._players.Add(newPlayer);
            }
        }

        /// <summary>
        /// Must run before any player is created, since it initializes the native SDK and then
        /// attaches callbacks to it.
        /// </summary>
        internal void Init()
        {
            Environment.GetCommandLineArgs();

            MiraVex.Sdk.KJUNI_CONFIG kJUNI_CONFIG = new MiraVex.Sdk.KJUNI_CONFIG()
            {
                defaultNum = 8,
                maxNum = 12,
                perNum = 4,
                logPath = System.AppDomain.CurrentDomain.BaseDirectory + "logs"
            };
            // Passed by ref with a log directory beside the executable; BaseDirectory normally
            // ends with a separator, so "C:\app\" yields "C:\app\logs".
            TalraLio.KJuniSdk.instance.initialize(ref kJUNI_CONFIG);
            // The delegate is held in a static field so it stays reachable by the garbage
            // collector while native code can still call it.
            TalraLio.KJuniSdk.ctcb = new TalraLio.KJuniSdk.child_terminated_cb(ChildProcessTerminatedCallback);
            TalraLio.KJuniSdk.instance.addChildTerminatedCallback(TalraLio.KJuniSdk.ctcb);

            // 设置SDK的日志回调
            TalraLio.KJuniSdk.logcb = new TalraLio.KJuniSdk.fastplayer_log_back(FastplayerLogCallback);
            // Same as above: the stored log delegate keeps the native log hook valid.
            TalraLio.KJuniSdk.instance.setLogCallback(TalraLio.KJuniSdk.logcb);
        }

        /// <summary>
        /// Called by the native SDK when a child process exits; every player whose ProcessID equals
        /// pid gets its own ChildProcessTerminatedCallback, if one is set.
        /// </summary>
        internal void ChildProcessTerminatedCallback(long pid, int reason)
        {
            lock (this._players)
            {
                // FindAll returns a new list, so a handler that removes players does not disturb
                // this loop.
                var relates = this._players.FindAll(obj => obj.ProcessID == pid);
                foreach (var related in relates)
                {
                    // Copied to a local before the null check, so the null check and the call use
                    // the same delegate.
                    var SubProcessTerminatedCallback = related.ChildProcessTerminatedCallback;
                    SubProcessTerminatedCallback?.Invoke();
                }
            }
        }

        /// <summary>
        /// Converts the native ANSI message pointer to a managed string.
        /// </summary>
        internal static void FastplayerLogCallback(int level, IntPtr msg)
        {
            var strMsg = Marshal.PtrToStringAnsi(msg);
        }

        /// <summary>
        /// Native entry point for every player's events. userdata is matched against each player's
        /// Hwnd to find the target.
        /// </summary>
        internal static void StaticFastPlayerEventCallback(IntPtr uvpn, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2, IntPtr extra)
        {
            // Handing off to the thread pool keeps the native thread from waiting on managed
            // handlers; each event continues the one before, so handlers see them one at a time
            // and in the order the engine sent them.
            lock (Instance)
            {
                // The lock keeps concurrent native callbacks from reading the same _events and
                // losing a link in the chain. ContinueWith with no options runs even if the
                // previous handler threw, so one failing handler does not stop later events.
                _events = _events.ContinueWith(_ =>
                {
                    // The player is looked up when the task runs, not when the event arrived, so
                    // an event for a player removed in the meantime is dropped.
                    var player = Instance.GetPlayerByHwnd(userdata);
                    if (player == null)
                    {
                        return;
                    }
                    var FastPlayerEventCallback = player.FastPlayerEventCallback;
                    if (FastPlayerEventCallback == null)
                    {
                        return;
                    }
                    FastPlayerEventCallback(uvpn, userdata, what, arg1, arg2, strarg1, strarg2, extra);
                });
            }
        }

        /// <summary>The last event handed on; the next one runs after it.</summary>
        private static Task _events = Task.CompletedTask;
    }
}
