/*
 * Declares the managed side of a native voice-talk API. A voice handle is created for a device id
 * with a tunnel mode and an event callback, given media forwarding parameters, started, and
 * finally released. The IntPtr returned by UMPCreateVoice is the handle that each of the other
 * three calls takes. Events come back through EVENT_CALLBACK as an int code with a long and a
 * UTF-8 string argument. Nothing in this class enforces an order between the calls.
 */
using System;
using System.Runtime.InteropServices;

namespace MiraVex.Sdk
{
    public class UmpVoiceTalkSdk
    {
        /// <summary>
        /// Every import in this class binds to this one relative path, so moving the library means
        /// changing only this constant.
        /// </summary>
        private const string LibraryName = "libump\\win-x86\\UniPCMediaPlayer.dll";

        /// <summary>
        /// Values are explicit and not contiguous (WEBSOCKET is 8) because they must equal the
        /// native codes. Any new member needs its native value written out.
        /// </summary>
        public enum UMP_TUNNEL_MODE
        {
            UMP_TUNNEL_NONE = 0,						/* play directly                */
            UMP_TUNNEL_P2P = 1,							/* p2p                          */
            UMP_TUNNEL_SERVER = 2,						/* stream server                */
            UMP_TUNNEL_AUTO = 3,						/* auto switch                  */
            UMP_TUNNEL_WEBSOCKET = 8				/* websocket                    */
        }

        /// <summary>
        /// Numbered from 0 in declaration order. The int "what" passed to EVENT_CALLBACK maps onto
        /// these names only while member order matches the native list, and inserting a member
        /// shifts every later value.
        /// </summary>
        public enum UMP_ErrorID
        {
            UMP_MSG_STATE_ERROR = 0,					/* player status error */
            UMP_MSG_STATE_CHANGED,						/* status changed */
            UMP_MSG_VIDEO_SIZE_CHANGED,					/* video size changed */
            UMP_MSG_SEEK_COMPLETED,						/* seek completed */
            UMP_MSG_RECORD_START,
            UMP_MSG_SNAPSHOT,
            UMP_MSG_BUFFERING_START,
            UMP_MSG_BUFFERING_END,
            UMP_MSG_BUFFERING_UPDATE,					/* update buffering update percent */
            UMP_MSG_VIDEO_RENDERING_START,				/* video rendering start                */
            UMP_MSG_VIDEO_DECODED_INIT,					/* video decoder info report */
            UMP_MSG_VIDEO_RENDERER_INIT,				/* video renderer info report */
            UMP_MSG_VIDEO_RENDERER_DESTROY,
            UMP_MSG_WEBSOCKET_SERVER_ERR,               //Websocket服务器异常  
            UMP_MSG_WEBSOCKET_STATUS_CHANGED,           //websocket状态变更
            UMP_MSG_REQUIRE_SIGNAL_SERVER,              //通知应用需要填入创建Websocket所需服务器
            UMP_MSG_REQUIRE_P2P_SERVER,                 //通知应用需要填入创建P2P所需服务器
            UMP_MSG_REQUIRE_MEDIA_SERVER,               //通知应用需要填入媒体转发服务器地址
            UMP_MSG_MEDIA_SERVER_ERR,                   //rtsp转发服务器异常
            UMP_MSG_MEDIA_SERVER_LOGIN,                 //rtsp转发登陆返回数据
            UMP_MSG_SECURE_CONN_ERROR,                  //SDE安全错误
            UMP_MSG_SECURE_CONN_STATE_CHANGED,          //警告并切换明文 先预留
            UMP_MSG_SECURE_CONN_SDK_STATUS_CHANGE,      // 加密卡初始化错误，SDK使用明文播放
            UMP_MSG_SECURE_CONN_UKEY_STATUS_CHANGED,    // 加密卡状态发生变化

        }

        /// <summary>
        /// The delegate instance passed to UMPCreateVoice must stay referenced from managed code
        /// for as long as native code may call it. The marshaled function pointer does not keep it
        /// alive, and callbacks into a collected delegate fail.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void EVENT_CALLBACK(IntPtr pHandle, IntPtr userdata, int what, long arg1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string strarg1);


        /// <summary>
        /// The returned IntPtr is the pVoiceHandle that UMPSetMediaForwardParam, UMPStartVoice and
        /// UMPReleaseVoice expect.
        /// </summary>
        [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr UMPCreateVoice(UMP_TUNNEL_MODE mode, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string pDeviceId, IntPtr userdata, EVENT_CALLBACK callback);

        [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UMPReleaseVoice(IntPtr pVoiceHandle);

        /// <summary>
        /// Every text argument is marshaled as UTF-8, while enc_type and valid_time are plain ints.
        /// P/Invoke binds arguments by position, so their order must match the native signature
        /// exactly.
        /// </summary>
        [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UMPSetMediaForwardParam(IntPtr pVoiceHandle,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string host,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string port,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string ipv6_host,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string ipv6_port,
             [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string access_token,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string user_token,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string resource_id, int enc_type,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string enc_key,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string enc_load, int valid_time);

        [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UMPStartVoice(IntPtr pVoiceHandle);
    }
}
