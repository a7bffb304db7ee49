/*
 * P/Invoke bindings to ConnectCenter.dll, a native endpoint created on a port. The IntPtr from
 * new_connect_center is the first argument to every other call and is released by
 * destory_connect_center. Callbacks registered through connect_center_set_callbacks receive the
 * userdata pointer given there. The accept, receive and connector-error callbacks also receive a
 * long token, the same type that request and response take to address one connection, while
 * multicast takes no token.
 */
using System;
using System.Runtime.InteropServices;

namespace DrareTra.Rpc
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    static class ConnectCenterWrapper
    {
        const string dll_name = "ConnectCenter.dll";

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr new_connect_center(int port);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void destory_connect_center(IntPtr connector);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnConnectCenterError([MarshalAs(UnmanagedType.LPStr)]string error, IntPtr userdata);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnConnectorAccept(long token, IntPtr userdata);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnConnectorError(long token, [MarshalAs(UnmanagedType.LPStr)]string error, IntPtr userdata);

        /// <summary>
        /// method, type and param arrive as ANSI strings, together with a long reqID and the
        /// registered userdata.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnReceived(long token, [MarshalAs(UnmanagedType.LPStr)]string method, [MarshalAs(UnmanagedType.LPStr)]string type, long reqID, [MarshalAs(UnmanagedType.LPStr)]string param, IntPtr userdata);

        /// <summary>
        /// The delegates passed here must stay referenced from managed code while the native side
        /// can call them, because the marshaler keeps them alive only during this call.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connect_center_set_callbacks(IntPtr connector, OnConnectCenterError ccerr, OnConnectorAccept ca, OnReceived recv, OnConnectorError cterr, IntPtr userdata);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connect_center_start_connect(IntPtr connector);

        /// <summary>
        /// method and param have no MarshalAs and use the default ANSI marshaling, and the long
        /// result is returned unchanged.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern long connect_center_request(IntPtr connector, long token, string method, string param);

        /// <summary>
        /// Takes a reqID alongside the token, so a reply names which request it answers.
        /// </summary>
        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connect_center_response(IntPtr connector, long token, string method, long reqID, string param);

        [DllImport(dll_name, CallingConvention = CallingConvention.StdCall)]
        public static extern void connect_center_multicast(IntPtr connector, string method, string param);
    }
}
