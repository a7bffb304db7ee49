/*
 * Wraps a native connector handle created through ConnectorWrapper: it sends requests by method
 * name with JSON data, and surfaces incoming messages and errors as .NET delegates. The
 * constructor creates the handle and registers the instance's callbacks, passing the handle as
 * user data. Connect and Request act on that handle. Stop destroys it and can safely be called
 * again. Native callbacks that carry a different user-data pointer are ignored. Accepted callbacks
 * invoke OnReceived or OnError on the thread pool.
 */
using System;
using DrareTra.Event;
using DrareTra.Helpers;

namespace DrareTra.Rpc
{
    public class Boardcaster
    {
        private IntPtr _pointer = IntPtr.Zero;

        public Action<string, string, string, long, string> OnReceived;

        public Action<string> OnError;

        /// <summary>
        /// The delegates are kept in fields so they stay reachable for as long as native code can
        /// call them.
        /// </summary>
        private ConnectorWrapper.OnReceived _received;

        private ConnectorWrapper.OnError _error;
        public Boardcaster()
        {
            _pointer = ConnectorWrapper.new_boardcaster();
            if (IntPtr.Zero == _pointer)
            {
                LogHelper.WriteLog("创建 Connector失败!", LogType.Error);
                throw new Exception("创建 Connector失败!");
            }

            _received += new ConnectorWrapper.OnReceived(Received);
            _error += new ConnectorWrapper.OnError(Error);
            // The handle doubles as user data, which is what the callbacks compare against to
            // ignore calls meant for another instance.
            ConnectorWrapper.boardcaster_set_callbacks(_pointer, _received, _error, _pointer);
        }

        public void Request(string method, string json, bool printLog = true)
        {
            ConnectorWrapper.boardcaster_request(_pointer, method, json);
            if (printLog)
            {
                LogHelper.WriteLog("Method:" + method + " data:" + json, LogType.Info);
            }
        }

        public void Connect()
        {
            ConnectorWrapper.boardcaster_start_connect(_pointer);
        }

        public void Stop()
        {
            if (IntPtr.Zero == _pointer)
            {
                return;
            }

            // The pointer is zeroed after destroying, so a second Stop returns early.
            ConnectorWrapper.destory_boardcaster(_pointer);
            _pointer = IntPtr.Zero;
        }

        private void Received(string method, string type, long reqID, string param, IntPtr userdata)
        {
            // Callbacks carrying another handle, or arriving after Stop has zeroed _pointer, are
            // dropped.
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog($"Received! method=>{method} type=>{type} reqID=>{reqID} param=>{param}", LogType.Debug);
            //异步操作事件回调

            try
            {
                SourceInfo info = new SourceInfo();
                ConnectorWrapper.boardcaster_get_source_ip(_pointer, ref info);
                // The native buffer is padded with zero bytes, which are trimmed so the IP string
                // has no trailing NULs.
                string ip = System.Text.Encoding.UTF8.GetString(info.ip).TrimEnd('\0');
                // Handlers run on the thread pool, not on the thread that delivered the callback.
                System.Threading.Tasks.Task.Run(() =>
                {
                    OnReceived?.Invoke(method, ip, type, reqID, param);
                });
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("Received async exception:" + e.Message, LogType.Error);
            }
        }

        private void Error(string error, IntPtr userdata)
        {
            if (userdata != _pointer)
            {
                return;
            }

            LogHelper.WriteLog("Error! error=>" + error, LogType.Error);
            //异步操作事件回调
            try
            {
                // As with Received, OnError runs on the thread pool, and scheduling failures are
                // swallowed.
                System.Threading.Tasks.Task.Run(() =>
                {
                    OnError?.Invoke(error);
                });
            }
            catch
            {
            }

        }
    }
}
