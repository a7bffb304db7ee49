/*
 * Declares P/Invoke entry points into a native transcoding library loaded from a relative path
 * under libump. Each entry point uses the Cdecl convention, marshals its file paths as UTF-8
 * through a custom marshaler, and returns an int. The ehome variant also takes key and iv strings
 * and an FF_OS_PLATFORM value. ffcmd_media_info fills a caller-supplied ffcmd_media_file_context
 * by reference.
 */
using System.Runtime.InteropServices;

namespace MiraVex.Sdk
{
    public class TranscoderSdk
    {
        /// <summary>
        /// Passed by value as the last argument of ffcmd_ehome_mpeg2ps_transcode_mpeg4p14. The
        /// explicit 0 and the implied 1 and 2 must equal the native numbering, so reordering or
        /// inserting members changes what the library receives.
        /// </summary>
        public enum FF_OS_PLATFORM {
            FF_OS_APPLE = 0,
            FF_OS_ANDROID,
            FF_OS_WINDOWS
        }
        // 转码wav【root】
        [DllImport("libump\\win-x86\\libtranscode.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ffcmd_media_transcode_g711a_wav([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string inputfile, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string outputfile);
        // 转码ps_mpeg4p14【root】
        [DllImport("libump\\win-x86\\libtranscode.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ffcmd_ehome_mpeg2ps_transcode_mpeg4p14([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string inputfile, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string outputfile, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string key, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string iv, FF_OS_PLATFORM os_platform);
        // 转码ps_mpeg4p14【普通】
        [DllImport("libump\\win-x86\\libtranscode.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ffcmd_mpeg2ps_transcode_mpeg4p14([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string inputfile, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string outputfile);
        // 转码视频信息
        [DllImport("libump\\win-x86\\libtranscode.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ffcmd_media_info([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string inputfile, ref ffcmd_media_file_context ctx);
    }
}
