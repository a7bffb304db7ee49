/*
 * Wraps a native connection handle created for one port and turns its callbacks into .NET events.
 * The constructor creates the handle, registers four callback delegates kept in fields, and starts
 * a timer that sends a "Heartbeat" request at each interval. Request sends and forgets.
 * RequestWithResponse stores a completion action in _reponses under the sequence id the native
 * call returns, then blocks. Received takes that action out when a reply carries the same id, and
 * otherwise raises OnReceived. Every callback checks that userdata equals the handle and runs the
 * public event on a thread-pool task. While the handle is zero, after a failed create or after
 * Stop, every public call returns at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using DrareTra.Helpers;

namespace DrareTra.Rpc
{
    public class ConnectCenter
    {
        public Action<long> OnConnectorAccept;
        public Action<long, string, string, long, string> OnReceived;
        public Action<string> OnConnectCenterError;
        public Action<long, string> OnConnectorError;

        private IntPtr _pointer = IntPtr.Zero;

        /// <summary>
        /// These delegates live in fields for the lifetime of the instance, because the native side
        /// holds them after connect_center_set_callbacks.
        /// </summary>
        private ConnectCenterWrapper.OnConnectorAccept _connectorAccept;
        private ConnectCenterWrapper.OnReceived _receive;
        private ConnectCenterWrapper.OnConnectCenterError _error;
        private ConnectCenterWrapper.OnConnectorError _connectorError;

        private Dictionary<long, Action<string>> _reponses = new Dictionary<long, Action<string>>();
        private System.Timers.Timer _heartbeat = new System.Timers.Timer();

        public ConnectCenter(int port, int heartbeat = 5000)
        {
            //api解引用，防止回收GC
            _pointer = ConnectCenterWrapper.new_connect_center(port);
            // If creation fails, no callbacks are registered and no heartbeat starts, so the
            // instance stays inert.
            if (_pointer == IntPtr.Zero) 
            {
                return;
            }
            _connectorAccept += ConnectorAccept;
            _receive += Received;
            _error += ConnectCenterError;
            _connectorError += ConnectorError;

            // The handle itself is passed as the userdata argument; each callback compares what
            // comes back with _pointer to ignore calls for any other handle.
            ConnectCenterWrapper.connect_center_set_callbacks(_pointer, _error, _connectorAccept, _receive, _connectorError, _pointer);

            _heartbeat.Elapsed += (object sender, ElapsedEventArgs e) =>
            {
                // Token -1 with logging off; once Stop zeroes the handle, Request returns without
                // sending even if a tick is still running.
                Request(-1, "Heartbeat", "", false);
            };

            // The interval is in milliseconds, so the default 5000 gives one heartbeat every five
            // seconds.
            _heartbeat.Interval = heartbeat;
            _heartbeat.AutoReset = true;
            _heartbeat.Start();
        }
        ~ConnectCenter()//析构
        {
            Stop();
        }

        /// <summary>
        /// Stops the heartbeat, whose handler otherwise keeps this instance alive, wakes every
        /// waiting caller with an empty reply and destroys the native handle.
        /// </summary>
        public void Stop()
        {
            _heartbeat.Stop();

            lock (_reponses)
            {
                // Each waiter is woken with an empty string, which RequestWithResponse returns
                // exactly as it would a timeout.
                foreach (var response in _reponses)
                {
                    response.Value("");
                }
                _reponses.Clear();
            }

            if (_pointer == IntPtr.Zero){
                return;
            }

            ConnectCenterWrapper.destory_connect_center(_pointer);
            // Zeroing the handle makes a second Stop, such as the one from the finalizer after an
            // explicit call, skip the native destroy.
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Blocks for up to timeout milliseconds and returns the reply's param. It returns an empty
        /// string when there is no handle, when the send fails, on timeout, after Stop or on an
        /// exception, so an empty reply cannot be told apart from no reply.
        /// </summary>
        public string RequestWithResponse(long token, string method, string json, int timeout)
        {
            try
            {
                if (_pointer == IntPtr.Zero){
                    return "";
                }

                var result = "";
                // The empty task only serves as a signal: the action stores the reply and then
                // starts it, which releases task.Wait.
                var task = new Task(() =>
                {

                });
                Action<string> action = (string res) =>
                {
                    result = res;
                    task.Start();
                };

                //设置请求，添加响应
                long seqID;
                lock (_reponses)
                {
                    // Sent and registered under one lock, so a reply that comes at once waits
                    // for its entry instead of going to OnReceived.
                    seqID = ConnectCenterWrapper.connect_center_request(_pointer, token, method, json);
                    // A sequence id of zero or less means the native send failed; nothing is
                    // registered, so no callback can ever target it.
                    if (seqID > 0)
                    {
                        _reponses.Add(seqID, action);
                    }
                }
                if (seqID <= 0)
                {
                    LogHelper.WriteLog($"RequestWithResponse failed: seqID=>{seqID}", LogType.Error);
                    return "";
                }

                // Wait returns false on timeout and result is then still empty.
                task.Wait(timeout);
                if ("" == result)
                {
                    //超时 且有存储。移除
                    lock (_reponses)
                    {
                        // Removing the entry means a reply that arrives late finds no waiter and
                        // goes out through OnReceived instead.
                        if (_reponses.ContainsKey(seqID))
                        {
                            _reponses.Remove(seqID);
                        }
                    }
                }

                return result;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("RequestWithResponse exception:" + e.Message, LogType.Error);
            }
            return "";
        }

        /// <summary>
        /// The sequence id is used only for the log line; no action is registered, so any reply to
        /// this request reaches OnReceived.
        /// </summary>
        public void Request(long token, string method, string json, bool printLog = true)
        {
            if (_pointer == IntPtr.Zero){
                return;
            }

            var seqID = ConnectCenterWrapper.connect_center_request(_pointer, token, method, json);

            if (printLog)
            {
                LogHelper.WriteLog($"ReqId:{seqID} Method:{method} data:{json}", LogType.Info);
            }
        }

        /// <summary>
        /// seqID should be the reqID delivered with the incoming request through OnReceived, so the
        /// peer can match the answer.
        /// </summary>
        public void Response(long token, string method, long seqID, string json)
        {
            if (_pointer == IntPtr.Zero){
                return;
            }

            ConnectCenterWrapper.connect_center_response(_pointer, token, method, seqID, json);
        }

        public void Multicast(string method, string json)
        {
            if (_pointer == IntPtr.Zero){
                return;
            }

            ConnectCenterWrapper.connect_center_multicast(_pointer, method, json);
        }

        public void Listen()
        {
            if (_pointer == IntPtr.Zero){
                return;
            }

            ConnectCenterWrapper.connect_center_start_connect(_pointer);
        }

        /*
         * 回调  内部处理会导致库接受不到，异步处理
         */
        private void ConnectorAccept(long token, IntPtr userdata)
        {
            // Calls carrying another handle's userdata are ignored.
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog($"ConnectorAccept! token=>{token}", LogType.Debug);
            // The handler runs on the thread pool, so the native callback returns at once and
            // handler exceptions are only logged.
            _ = Task.Run(() =>
            {
                try
                {
                    OnConnectorAccept?.Invoke(token);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("ConnectorAccept exception:" + e.Message, LogType.Error);
                }
            });
        }

        private void Received(long token, string method, string type, long reqID, string param, IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog($"Received! token=>{token} method=>{method} type=>{type} reqID=>{reqID} param=>{param}", LogType.Debug);
            _ = Task.Run(() =>
            {
                try
                {
                    Action<string> action = null;
                    // Looking up and removing under the lock lets each reply complete at most one
                    // waiter, and it races safely with the timeout removal in RequestWithResponse.
                    lock (_reponses)
                    {
                        if (_reponses.ContainsKey(reqID))
                        {
                            action = _reponses[reqID];
                            _reponses.Remove(reqID);
                        }
                    }

                    //请求-响应机制，根据reqID查找是否由响应等待，当为按钮事件产生响应时，处理回调。触发onreceive
                    if (action != null)
                    {
                        action(param);
                    }
                    else
                    {
                        // Reached by incoming requests, by replies to plain Request calls and by
                        // replies that come after their waiter timed out.
                        OnReceived?.Invoke(token, method, type, reqID, param);
                    }


                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("Received async exception:" + e.Message, LogType.Error);
                }
            });
        }

        private void ConnectCenterError(string error, IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog("ConnectCenterError! error=>" + error, LogType.Error);
            _ = Task.Run(() =>
            {
                try
                {
                    OnConnectCenterError?.Invoke(error);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("OnConnectCenterError exception:" + e.Message, LogType.Error);
                }
            });
        }

        private void ConnectorError(long token, string error, IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog($"ConnectorError! token=>{token} error=>{error}", LogType.Error);
            _ = Task.Run(() =>
            {
                try
                {
                    OnConnectorError?.Invoke(token, error);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("OnConnectorError exception:" + e.Message, LogType.Error);
                }
            });
        }
    }
}
