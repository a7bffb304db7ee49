/*
 * P/Invoke bindings to Connector.dll for two native objects: a connector created from an ip and a
 * port, and a boardcaster created without arguments. Each returns an IntPtr that every later call
 * for that object takes first, and each has its own destory_ call. Both register callbacks with a
 * userdata pointer, sharing the OnReceived and OnError delegate types, and only the connector also
 * gets OnConnected. Unlike ConnectCenterWrapper, this class has no SuppressUnmanagedCodeSecurity
 * attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace DrareTra.Rpc
{
    static class ConnectorWrapper
    {
        const string dll_name = "Connector.dll";

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr new_connector([MarshalAs(UnmanagedType.LPStr)] string ip, int port);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void destory_connector(IntPtr connector);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnConnected(IntPtr userdata);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnReceived([MarshalAs(UnmanagedType.LPStr)] string method, [MarshalAs(UnmanagedType.LPStr)] string type, long reqID, [MarshalAs(UnmanagedType.LPStr)] string param, IntPtr userdata);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnError([MarshalAs(UnmanagedType.LPStr)] string error, IntPtr userdata);

        /// <summary>
        /// Delegates passed here must stay referenced while native code may call them, because
        /// marshaling keeps them alive only during this call.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connector_set_callbacks(IntPtr connector, OnConnected con, OnReceived recv, OnError err, IntPtr userdata);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connector_start_connect(IntPtr connector);

        /// <summary>
        /// Returns a long, whereas boardcaster_request returns nothing.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern long connector_request(IntPtr connector, string method, string param);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connector_response(IntPtr connector, string method, long reqID, string param);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
           public static extern IntPtr new_boardcaster();
        
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void destory_boardcaster(IntPtr boardcaster);
        
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void boardcaster_start_connect(IntPtr boardcaster);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void boardcaster_request(IntPtr boardcaster, string method, string para);

        /// <summary>
        /// Takes no OnConnected delegate, unlike connector_set_callbacks.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void boardcaster_set_callbacks(IntPtr boardcaster, OnReceived recv, OnError err, IntPtr userdata);
        
        /// <summary>
        /// SourceInfo is passed by reference, so native code can fill it in, and the Int32 result
        /// is returned unchanged.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 boardcaster_get_source_ip(IntPtr boardcaster, ref SourceInfo source);
    }
}
