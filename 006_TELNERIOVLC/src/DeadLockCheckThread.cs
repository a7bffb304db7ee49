/*
 * Watches for calls that stay open too long: a caller registers a StackTrace on entry and removes
 * it on exit. A background thread started by start scans the registered calls every 200 ms. Any
 * call open for at least the configured timeout is reported once through the callback and then
 * dropped from the table. One lock guards the table, the log name and the callback, and the scan
 * holds that lock while it invokes the callback. start and stop both go through _Stop, which
 * signals the exit event, joins the thread and empties the table.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

namespace TELNERIO.VLC
{
    /// <summary>
    /// 检查死锁，用单独的检查线程来监视，用于调试
    /// 发现死问题，回调自处理
    /// </summary>
    class DeadLockCheckThread
    {
        /// <summary>
        /// 死锁检查函数
        /// </summary>
        public delegate void DeadlockDetectedCallback(String log_name, StackTrace call_stack_trace, int timeout_ms);
        private DeadlockDetectedCallback _callback;
        
        private Thread _thread;
        private bool _keep_running;
        private String _log_name = "";

        private Int64 _max_timeout_ms = 1000;
        class CallInfo
        {
            public int call_tick;
            public StackTrace stack_trace;
            public CallInfo(StackTrace func_stack) 
            {
                call_tick = Environment.TickCount;
                stack_trace = func_stack; 
            }
        }
        /// <summary>
        /// Keys are the StackTrace instances themselves, so leaveCall must pass the same object
        /// that enterCall got. Hashtable.Add throws ArgumentException if that instance is already
        /// present.
        /// </summary>
        private Hashtable _call_infos = new Hashtable();  // key = StackTrace //value = CallInfo 
        private Object _lock_for_call_infos = new Object(); //标准锁
        /// <summary>
        /// AutoReset means one WaitOne consumes the signal. start calls Reset so that a signal left
        /// by a stop with no running thread does not end the new thread at once.
        /// </summary>
        private EventWaitHandle _exit_event = new EventWaitHandle(false, EventResetMode.AutoReset); //可以被任何线程打开的事件 线程会销毁并清空事件队列

        /// <summary>
        /// 复位
        /// </summary>
        public DeadLockCheckThread()
        {
        }

        public void setLogName(String log_name)
        {
            lock (_lock_for_call_infos)//修改名称时，需要锁定线程
            {
                _log_name = log_name;
            }
        }

        public void setCallback(DeadlockDetectedCallback callback)
        {
            lock (_lock_for_call_infos)
            {
                _callback = callback;
            }
        }

        /// <summary>
        /// 开始检查
        /// </summary>
        /// <param name="max_timeout_ms"></param>
        /// <returns></returns>
         public bool start(Int64 max_timeout_ms)
        {
            // Stopping first means repeated start calls never leave two scanning threads; it also
            // clears any calls registered before the restart.
            _Stop(ref _thread, ref _keep_running, ref _exit_event, ref _call_infos);
            _max_timeout_ms = max_timeout_ms;
            // A zero or negative timeout leaves the checker stopped and returns false.
            if (_max_timeout_ms <= 0)
            {//如果检查的超时时间小于0 就不开线程
                return false;
            }
            _exit_event.Reset(); //复位事件
            _keep_running = true;
            _thread = new Thread(checkThread); //开始检查是否死锁方法
            _thread.Start();
            return true;
        }
        /// <summary>
        /// 停止检查
        /// </summary>
        public void stop()
        {
            _Stop(ref _thread, ref _keep_running, ref _exit_event, ref _call_infos);
        }
        /// <summary>
        /// 进入方法
        /// </summary>
        /// <param name="stack_trace"></param>
        public void enterCall(StackTrace stack_trace)
        {
            lock (_lock_for_call_infos)
            {//把被调用方法加入到call info中去
                _call_infos.Add(stack_trace, new CallInfo(stack_trace));
            }
        }
        /// <summary>
        /// 离开方法
        /// </summary>
        /// <param name="stack_trace"></param>
        public void leaveCall(StackTrace stack_trace)
        {
            lock (_lock_for_call_infos)
            {
                _call_infos.Remove(stack_trace);
            }
        }
        /// <summary>
        /// 检查线程
        /// </summary>
        public void checkThread()//检查是否死锁
        {
            while (_keep_running)
            {
                if (_exit_event.WaitOne(200) == false) //如果不是退出触发的 线程将 继续入栈
                {
                    lock (_lock_for_call_infos)
                    {
                        var deadlock_calls = new List<CallInfo>();
                        foreach (DictionaryEntry call_info in _call_infos)
                        {//把没有离开方法且超过设置的超时时间
                            CallInfo call = ((CallInfo)call_info.Value);
                            // TickCount is an int in milliseconds. Example: a call entered at 5000
                            // and scanned at 6200 gives 1200, which reaches a 1000 ms limit and is
                            // reported with 1200.
                            int delta_time = Environment.TickCount - call.call_tick;
                            if (delta_time >= _max_timeout_ms)
                            {
                                _callback?.Invoke(_log_name, call.stack_trace, delta_time);
                                deadlock_calls.Add(call); //保存告警task
                            }
                        }
                        // Removal happens after the loop because a Hashtable cannot be changed
                        // while it is being enumerated. Removing the entry also means each stuck
                        // call is reported only once.
                        if (deadlock_calls.Count > 0)
                        {
                            foreach (var deadlock_call in deadlock_calls)
                            {
                                _call_infos.Remove(deadlock_call.stack_trace); //清除超时的任务
                            }
                            deadlock_calls.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the flag is cleared before the event is set, so the woken thread sees
        /// false and leaves its loop. Join waits for that thread to finish before the table is
        /// cleared.
        /// </summary>
        static void _Stop(ref Thread r_thread, ref bool r_keep_running, ref EventWaitHandle r_exit_event, ref Hashtable r_call_infos)
        {
            r_keep_running = false;
            r_exit_event.Set();
            if (r_thread != null)
            {//更新清理检查线程
                r_thread.Join();
                r_thread = null;
            }
            r_call_infos.Clear();
        }
    }
}
