/*
 * Runs queued actions one at a time on a single background thread, and lets callers either fire an
 * action or queue a function and wait up to a timeout for its value. Callers enqueue under a queue
 * lock and signal an auto-reset event. The worker dequeues under the same lock, releases it before
 * running the action, and sleeps on the event when the queue is empty. Around each action the
 * worker records in ExecuteInfo whether it is running and its start tick, under a separate lock.
 * Queued work runs only after start; start and stop both end any existing worker, then empty the
 * queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DrareTra.Enums;
using DrareTra.Helpers;

namespace TELNERIO.VLC
{
    /// <summary>
    /// Completion handle for one queued function: the worker writes result first, then sets
    /// is_complete and signals complete_event, in that order.
    /// </summary>
    class WaitResult<T>
    {
        public T result;
        public bool is_complete = false;
        public AutoResetEvent complete_event =
          new AutoResetEvent(false);
    }

    class ExecuteInfo
    {
        public bool is_executing = false;
        /// <summary>
        /// Environment.TickCount when the current action began, in milliseconds; the counter wraps
        /// around.
        /// </summary>
        public int start_tick_ms;
    }

    class AsyncExecutor
    {
        internal object _lock_for_execute_info_and_callback = new object();
        internal ExecuteInfo _execute_info = new ExecuteInfo();

        object _lock_for_queue = new object();
        Queue<Action> _task_queue = new Queue<Action>();

        AutoResetEvent _task_event = new AutoResetEvent(false);

        // deadlock
        public delegate void DeadlockDetected();
        DeadlockDetected _deadlock_callback;

        int _timeout_ms;

        internal Thread _execute_thread = null;
        internal bool _is_running = false;

        public void setDeadlockCallback(DeadlockDetected callback)
        {
            _deadlock_callback = callback;
        }

        /// <summary>
        /// Joining the old worker first keeps at most one worker thread per instance, and any tasks
        /// queued before the restart are discarded. Reset drops the signal left by stopping the old
        /// worker, so the new one does not wake once for nothing.
        /// </summary>
        public bool start(int timeout_ms)
        {
            _StopAndWaitExecuteThread(ref _execute_thread, ref _is_running, ref _task_event);
            _ClearTaskQueue(ref _lock_for_queue, ref _task_queue);

            _timeout_ms = timeout_ms;

            _is_running = true;
            _task_event.Reset();
            _execute_thread = new Thread(loopExecuteTasksFunc);
            _execute_thread.Start();

            return true;
        }


        public void stop()
        {
            _StopAndWaitExecuteThread(ref _execute_thread, ref _is_running, ref _task_event);
            _ClearTaskQueue(ref _lock_for_queue, ref _task_queue);
        }


        public void asyncDo(Action action)
        {
            Monitor.Enter(_lock_for_queue);
            _task_queue.Enqueue(action);
            // An AutoResetEvent stays signaled until a waiter takes it, so a Set that lands
            // between the worker's Exit and its WaitOne still wakes the worker.
            _task_event.Set();
            Monitor.Exit(_lock_for_queue);
        }

        public WaitResult<TResult> asyncDo<TResult>(Func<TResult> func)
        {
            WaitResult<TResult> wait_ret = new WaitResult<TResult>();

            Monitor.Enter(_lock_for_queue);
            // If func throws, the error is logged, result keeps default(TResult) and the task
            // still counts as complete, so a waiter gets that default rather than
            // timeout_ret_value.
            _task_queue.Enqueue(() =>
            {
                try
                {
                    wait_ret.result = func();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(@"asyncDo Error" + e.Message);
                }
                wait_ret.is_complete = true;
                wait_ret.complete_event.Set();
            });
            _task_event.Set();
            Monitor.Exit(_lock_for_queue);

            return wait_ret;
        }

        /// <summary>
        /// Example: with timeout_ms 500 and a func taking 2 s, this returns timeout_ret_value after
        /// about 500 ms while func keeps running later and its result is dropped. Called from
        /// inside a queued action, the new task waits behind the current one, so the wait runs to
        /// its timeout.
        /// </summary>
        public TResult waitAsyncDo<TResult>(
          Func<TResult> func, TResult timeout_ret_value, int timeout_ms)
        {
            WaitResult<TResult> wait_ret = asyncDo(func);

            // If the task has already finished, the wait is skipped; otherwise it lasts at most
            // timeout_ms, after which the caller gets timeout_ret_value.
            if (!wait_ret.is_complete)
            {
                try
                {
                    wait_ret.complete_event.WaitOne(timeout_ms);
                }
                catch (Exception)
                {
                    return timeout_ret_value;
                }
            }

            // Checking the flag, not WaitOne's return value, decides between a finished task and a
            // timeout.
            if (!wait_ret.is_complete)
            {
                return timeout_ret_value;
            }

            return wait_ret.result;
        }


        void loopExecuteTasksFunc()
        {
            try
            {
                // The flag is read once per item, so stopping lets the current action finish
                // before the loop ends.
                while (_is_running)
                {
                    Monitor.Enter(_lock_for_queue);

                    if (_task_queue.Count > 0)
                    {
                        Action action = _task_queue.Dequeue();
                        // The lock is released before running the action so callers, including the
                        // action itself, can enqueue meanwhile.
                        Monitor.Exit(_lock_for_queue);

                        // record the execution info
                        lock (_lock_for_execute_info_and_callback)
                        {
                            _execute_info.is_executing = true;
                            _execute_info.start_tick_ms = Environment.TickCount;
                        }

                        try
                        {
                            action();
                        }
                        catch (Exception)
                        {
                            LogHelper.WriteLog(@"[vlc_monitor] AsyncExecutor action exception Abort!");
                        }

                        // after the execution, reset the execution info
                        lock (_lock_for_execute_info_and_callback)
                        {
                            _execute_info.is_executing = false;
                        }
                    }
                    else
                    {
                        Monitor.Exit(_lock_for_queue);

                        _task_event.WaitOne();
                    }
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog(@"[vlc_monitor] AsyncExecutor Abort!");
            }
        }


        /// <summary>
        /// Set wakes a worker blocked in WaitOne so it sees the cleared flag and exits; Join then
        /// blocks until any running action ends.
        /// </summary>
        static void _StopAndWaitExecuteThread(
          ref Thread execute_thread, ref bool is_running, ref AutoResetEvent task_event)
        {
            is_running = false;
            task_event.Set();

            if (execute_thread != null)
            {
                execute_thread.Join();
                execute_thread = null;
            }
        }
        /// <summary>
        /// Same signalling as the stop helper, but aborts the worker instead of joining it;
        /// execute_thread must be non-null here.
        /// </summary>
        public static void _DropTheThread(
         ref Thread execute_thread, ref bool is_running, ref AutoResetEvent task_event)
        {
            is_running = false;
            task_event.Set();

            execute_thread.Abort();
            execute_thread = null;
        }

        static bool _IsDeadLock(ref ExecuteInfo execute_info, int timeout_ms)
        {
            return false;
        }


        static void _ClearTaskQueue(ref object lock_for_queue, ref Queue<Action> task_queue)
        {
            Monitor.Enter(lock_for_queue);
            task_queue.Clear();
            Monitor.Exit(lock_for_queue);
        }
    }
}
