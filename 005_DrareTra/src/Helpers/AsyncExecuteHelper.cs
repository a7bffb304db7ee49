using System;
using System.Threading.Tasks;

namespace DrareTra.Helpers
{
    /// <summary>
    /// Runs work on the thread pool; an exception is logged under the work's name, not thrown.
    /// </summary>
    public static class AsyncExecuteHelper
    {
        public static Task CreateTask(string name, Action action)
        {
            return Task.Run(() => Execute(name, action));
        }

        /// <summary>
        /// Runs the action after the given delay, in milliseconds, as the callers pass it.
        /// </summary>
        public static Task AsyncExecuteWaitForSeconds(string name, Action action, int delay)
        {
            return Task.Delay(delay).ContinueWith(_ => Execute(name, action));
        }

        private static void Execute(string name, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(name + " error:" + ex, LogType.Error);
            }
        }
    }
}
