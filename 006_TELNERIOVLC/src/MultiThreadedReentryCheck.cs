using System;
using System.Diagnostics;
using System.Threading;
namespace TELNERIO.VLC
{
    /// <summary>
    /// 用于检查多线程在当前调用还没有退出时又进入同一个方法的情况
    /// </summary>
    class MultiThreadedReentryCheck
    {
        /// <summary>
        /// Log 名称
        /// </summary>
        /// <param name="log_name"></param>
        public void setLogName(String log_name)
        {
            _log_name = log_name;
        }
        /// <summary>
        /// 检查到多线程进入的回调函数
        /// </summary>
        public delegate void MultiThreadReentryCallback(String log_name, Thread thread1, StackTrace stack_trace1, Thread thread2, StackTrace stack_trace2);
        private MultiThreadReentryCallback _callback;
        /// <summary>
        /// 成功进入方法时回调用 stack_trace 描述
        /// </summary>
        /// <param name="callback"></param>
        public void setCallback(MultiThreadReentryCallback callback)
        {
            _callback = callback;
        }
        private String _log_name = "";

        private Object _lock_for_entry = new object();
        private Thread _entry_thread = null;
        private StackTrace _entry_stack_; //记录前一个进入方法的 call stack

        /// <summary>
        /// 调用被检测的方法前执行，在方法内调用会出发自我检测返回已进入
        /// double check 检查
        /// </summary>
        /// <param name="stack_trace"></param>
        public void enterCall(StackTrace stack_trace)
        {
            lock (_lock_for_entry)
            {
                // The same thread entering again is not reported; a reported entry still takes
                // over as the current holder.
                if (_entry_thread != null && _entry_thread != Thread.CurrentThread )
                {
                    _callback?.Invoke(_log_name, _entry_thread, _entry_stack_, Thread.CurrentThread, stack_trace);
                }
                _entry_thread = Thread.CurrentThread;
                _entry_stack_ = stack_trace;
            }
        }
        /// <summary>
        /// 被调用方法结束时开始调用
        /// </summary>
        /// <param name="stack_trace"></param>
        public void leaveCall(StackTrace stack_trace)
        {
            lock (_lock_for_entry)
            {
                // Only the holder leaves; a thread that was taken over leaves the new holder in.
                if (_entry_thread == Thread.CurrentThread)
                {
                    _entry_thread = null;
                }
                // Only the parameter is cleared; the stored stack stays until the next enterCall.
                stack_trace = null;
            }
        }
    }
}
