/*
 * Wraps a native RPC connector handle for one ip and port. It turns the handle's three callbacks
 * into the OnConencted, OnReceived and OnError events, and adds request, reply and heartbeat
 * calls. The constructor creates the handle and registers the callbacks, and Connect starts
 * connecting. A successful connection starts a timer that sends Heartbeat requests until Error or
 * Stop. RequestWithResponse blocks the caller on a per-request callback kept in _reponses under
 * its sequence id, and Received hands matching replies to that callback and everything else to
 * OnReceived.
 */
using System;
using System.Collections.Generic;
using DrareTra.Helpers;

namespace DrareTra.Rpc
{
    public class Connector
    {
        /// <summary>
        /// Native connector handle; IntPtr.Zero means creation failed or Stop ran, and every public
        /// method and callback checks it first.
        /// </summary>
        private IntPtr _pointer = IntPtr.Zero;

        /// <summary>
        /// Maps a sequence id returned by connector_request to the callback of a
        /// RequestWithResponse call still waiting; the dictionary is also the lock for every access
        /// to it.
        /// </summary>
        private Dictionary<Int64, Action<string>> _reponses = new Dictionary<Int64, Action<string>>();

        private System.Timers.Timer _heartbeat = new System.Timers.Timer();
        private string _ip = "";
        public Action OnConencted;
        public Action<string, string, Int64, string> OnReceived;
        public Action<string> OnError;

        /// <summary>
        /// Held in fields so the delegates given to connector_set_callbacks stay reachable for as
        /// long as this object does.
        /// </summary>
        private ConnectorWrapper.OnConnected _connected;
        private ConnectorWrapper.OnReceived _received;
        private ConnectorWrapper.OnError _error;
        
        /// <summary>
        /// Heartbeat period in milliseconds, 1000 by default.
        /// </summary>
        private int _interval;
        private int _port;
        public Connector(string ip, int port,int interval = 1000)
        {
            _interval = interval;
            _ip = ip;
            _port = port;

            _pointer = ConnectorWrapper.new_connector(ip, port);
            // On failure the constructor stops here with no callbacks or heartbeat registered, so
            // the object stays inert.
            if (IntPtr.Zero == _pointer)
            {
                return;
            }

            _connected += this.Connected;
            _received += this.Received;
            _error += this.Error;

            // Once started, the timer raises Elapsed on the thread pool every _interval ms; each
            // tick sends a Heartbeat request with empty json and logging off.
            _heartbeat.Elapsed += (sender, e) =>
            {
                this.Request("Heartbeat", "",false);
            };

            // The handle is passed as userdata so each callback can check it still belongs to the
            // live connector.
            ConnectorWrapper.connector_set_callbacks(_pointer, _connected, _received, _error, _pointer);
        }

        public void Stop()
        {
            StopHeartbeat();

            // Completes every waiting RequestWithResponse call with an empty result instead of
            // leaving it to time out; each is completed once.
            lock (_reponses)
            {
                foreach (var one in _reponses)
                {
                    one.Value.Invoke("");
                }
                _reponses.Clear();
            }

            if (IntPtr.Zero == _pointer)
            {
                return;
            }
            ConnectorWrapper.destory_connector(_pointer);
            // Every later call, and a heartbeat already under way, then finds no connector.
            _pointer = IntPtr.Zero;
        }
        ~Connector()
        {

        }

        public string RequestWithResponse(string method, string json, int timeout = 3000)
        {
            try
            {
                if (IntPtr.Zero == _pointer)
                {
                    return "";
                }

                string result = "";
                // An unstarted task with an empty body acts as a one-shot signal: the callback
                // stores the reply, then starts the task, which releases the Wait below.
                var task = new System.Threading.Tasks.Task(() => { });

                Action<string> callback = (res) =>
                {
                    result = res;
                    task.Start();
                };
                long seqID;
                // Sent and registered under one lock, so a reply that comes at once waits for its
                // entry instead of going to OnReceived.
                lock (_reponses)
                {
                    seqID = ConnectorWrapper.connector_request(_pointer, method, json);
                    // Only a positive id counts as sent; zero or negative is logged below and
                    // yields an empty string.
                    if (0 < seqID)
                    {
                        _reponses.Add(seqID, callback);
                    }
                }

                if (0 >= seqID)
                {
                    LogHelper.WriteLog(string.Format("RequestWithResponse failed: seqID=>{0}", seqID), LogType.Error);
                    return "";
                }

                // Wait returns after timeout ms even without a reply; with the default 3000 and no
                // reply in three seconds, result stays empty.
                task.Wait(timeout);

                // An empty result is treated as a timeout, and the entry is dropped so a late
                // reply falls through to OnReceived rather than to a callback whose caller has
                // returned.
                if ("" == result)
                {
                    LogHelper.WriteLog(string.Format("RequestWithResponse timeout: time=>{0}", timeout), LogType.Error);
                    lock (_reponses)
                    {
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
        /// Fire-and-forget: the returned id is only logged, so any reply to it reaches OnReceived.
        /// </summary>
        public void Request(string method, string json,bool printLog = true)
        {
            if (IntPtr.Zero == _pointer)
            {
                return;
            }
            Int64 reqId = ConnectorWrapper.connector_request(_pointer, method, json);
            if(printLog)
                LogHelper.WriteLog($"ReqId:{reqId} Method:{method} data:{json}", LogType.Info);
        }

        /// <summary>
        /// Sends a reply tagged with the peer's seqID, such as the reqID passed to OnReceived.
        /// </summary>
        public void Response(string method,Int64 seqID,string json)
        {
            if (IntPtr.Zero == _pointer)
            {
                return;
            }
            ConnectorWrapper.connector_response(_pointer, method, seqID, json);
        }

        public void Connect()
        {
            if (IntPtr.Zero == _pointer)
            {
                return;
            }
            // Only starts connecting; the outcome arrives later through Connected or Error.
            ConnectorWrapper.connector_start_connect(_pointer);
        }
        private void Connected(IntPtr userdata)
        {
            // Ignores callbacks carrying another handle, including any that arrive after Stop has
            // zeroed _pointer.
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog("Connected!", LogType.Debug);


            StartHeartbeat();
            //异步操作
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    OnConencted?.Invoke();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("OnConencted exception:" + e.Message, LogType.Error);
                }
            });
        }

        void Received(string method,string type,Int64 reqID,string param,IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }
            LogHelper.WriteLog(string.Format("Received! method=>{0} type=>{1} reqID=>{2} param=>{3}", method, type, reqID, param), LogType.Debug);

            //异步操作
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    Action<string> rspAction = null;
                    lock (_reponses)
                    {
                        // Taking and removing the entry under the lock lets a reply complete its
                        // waiting request only once; with no entry, as for an unsolicited request
                        // or a reply after timeout, OnReceived gets it.
                        if (_reponses.ContainsKey(reqID))
                        {
                            rspAction = _reponses[reqID];
                            _reponses.Remove(reqID);
                        }
                    }


                    if (null != rspAction)
                    {
                        rspAction.Invoke(param);
                    }
                    else
                    {
                        OnReceived?.Invoke(method, type, reqID, param);
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("Received async exception:" + e.Message, LogType.Error);
                }
            });
        }

        void Error(string error,IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog("Error! error=>" + error, LogType.Error);

            // Heartbeats stop on any error and resume only if Connected fires again.
            StopHeartbeat();

            //异步操作
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    OnError?.Invoke(error);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("OnError exception:" + e.Message, LogType.Error);
                }
            });
        }

        void StartHeartbeat()
        {
            // Locking the timer serialises start and stop, since Connected, Error and Stop can run
            // on different threads.
            lock (_heartbeat)
            {
                _heartbeat.Interval = _interval;
                _heartbeat.AutoReset = true;
                _heartbeat.Start();
            }
        }

        void StopHeartbeat()
        {
            lock (_heartbeat)
            {
                _heartbeat.Stop();
            }
        }
    }
}
