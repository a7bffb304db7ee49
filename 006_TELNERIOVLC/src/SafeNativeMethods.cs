/*
 * Declares the native entry points that the player wrapper calls: instance and log setup, media
 * creation and events, player transport, audio, video adjustments and overlays, two calls from a
 * separate patched library, and a C vsnprintf. Every import uses Cdecl because these are plain C
 * exports. Handles are raw IntPtr values, so their lifetime and release order are left to the
 * callers. The class is unsafe only for the pointer parameters of libvlc_video_get_size and
 * vsnprintf.
 */
using System;
using System.Runtime.InteropServices;

namespace TELNERIO.VLC
{
    /// <summary>
    /// The libvlc 3 C API (Debian's libvlc.so.5 through the dllmap of "libvlc"), vsnprintf from the
    /// C library, and the two calls of a patched libvlc that Debian's does not have, which the
    /// media stand-in answers (README, "Stand-ins").
    /// </summary>
    internal static unsafe class SafeNativeMethods
    {
        /// <summary>
        /// This name goes through the runtime's library search. On Mono a dllmap can point it at a
        /// differently named shared object without changing any import.
        /// </summary>
        private const string LibVlc = "libvlc";
        /// <summary>
        /// P/Invoke resolves lazily, so if this library or one of its symbols is missing, the two
        /// imports bound to it fail only at their first call, not when this class loads.
        /// </summary>
        private const string Patched = "UniPCMediaPlayer.dll";

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_new(int argc, IntPtr argv);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_release(IntPtr instance);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_set_user_agent(IntPtr instance, string name, string http);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_log_set(IntPtr instance, InternalLogCallback callback, IntPtr data);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_event_attach(IntPtr eventManager, EventType type, InternalEventCallback callback, IntPtr data);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_new_location(IntPtr instance, IntPtr mrl);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_new_path(IntPtr instance, IntPtr path);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_release(IntPtr media);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_add_option(IntPtr media, byte[] option);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_event_manager(IntPtr media);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_parse(IntPtr media);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern long libvlc_media_get_duration(IntPtr media);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern libvlc_state_t libvlc_media_get_state(IntPtr media);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_player_new(IntPtr instance);
        /// <summary>
        /// The player takes its own reference to the media, so the caller can release its media
        /// handle afterwards.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_player_new_from_media(IntPtr media);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_release(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_player_event_manager(IntPtr player);
        /// <summary>
        /// libvlc retains the media it returns, so the caller must release it.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_media_player_get_media(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_set_media(IntPtr player, IntPtr media);

        /// <summary>A window handle here is an X11 window id.</summary>
        [DllImport(LibVlc, EntryPoint = "libvlc_media_player_set_xwindow", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_set_hwnd(IntPtr player, int window);

        /// <summary>
        /// This returns a C boolean as an int, 0 or nonzero.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_media_player_will_play(IntPtr player);
        /// <summary>
        /// A bool return marshals as a 4-byte value by default, which matches the int that libvlc
        /// returns here.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool libvlc_media_player_is_playing(IntPtr player);
        /// <summary>
        /// Returns 0 on success and -1 on error.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_media_player_play(IntPtr player);
        /// <summary>
        /// In libvlc 3, stop waits for the input thread to end, so it can block the calling thread.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_stop(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool libvlc_media_player_can_pause(IntPtr player);
        /// <summary>
        /// This toggles pause, and it has no effect on media that libvlc_media_player_can_pause
        /// reports as not pausable.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_pause(IntPtr player);
        /// <summary>
        /// Returns -1 when the rate is not supported.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_media_player_set_rate(IntPtr player, float rate);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_next_frame(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern long libvlc_media_player_get_time(IntPtr player);
        /// <summary>
        /// Times are 64-bit milliseconds, matching libvlc_time_t.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_set_time(IntPtr player, long time);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_media_player_set_title(IntPtr player, int title);
        /// <summary>
        /// The flag is a C boolean: 0 turns full screen off and any other value turns it on.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_set_fullscreen(IntPtr player, int fullscreen);

        /// <summary>
        /// Returns 0 if the named output module was found and -1 otherwise.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_audio_output_set(IntPtr player, string name);
        /// <summary>
        /// Returns -1 when there is no audio output.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_audio_get_mute(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_audio_set_mute(IntPtr player, int status);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_audio_toggle_mute(IntPtr player);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_audio_get_volume(IntPtr player);
        /// <summary>
        /// The volume is a percentage. The call returns -1 when the value is out of range.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_audio_set_volume(IntPtr player, int volume);

        /// <summary>
        /// num picks the video output, usually 0. A width and height of 0 keep the original size,
        /// and a single 0 keeps the aspect ratio. The path must be a zero-terminated byte array.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_video_take_snapshot(IntPtr player, int num, byte[] path, int width, int height);
        /// <summary>
        /// A null array clears the override.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_aspect_ratio(IntPtr player, byte[] aspect);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_crop_geometry(IntPtr player, byte[] geometry);
        /// <summary>
        /// The two sizes are written through the pointers. The call returns 0 on success and -1 if
        /// output num does not exist.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_video_get_size(IntPtr player, uint num, uint* width, uint* height);
        /// <summary>
        /// The adjust filter is switched on through libvlc_adjust_Enable with this int setter. The
        /// float options take effect only once it is on.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_adjust_int(IntPtr player, libvlc_video_adjust_option_t option, int value);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern float libvlc_video_get_adjust_float(IntPtr player, libvlc_video_adjust_option_t option);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_adjust_float(IntPtr player, libvlc_video_adjust_option_t option, float value);
        /// <summary>
        /// Of the marquee options, only libvlc_marquee_Text takes a string; the others go through
        /// the int setter.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_marquee_string(IntPtr player, libvlc_video_marquee_option_t option, byte[] value);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_marquee_int(IntPtr player, libvlc_video_marquee_option_t option, int value);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_logo_string(IntPtr player, libvlc_video_logo_option_t option, byte[] value);
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void libvlc_video_set_logo_int(IntPtr player, libvlc_video_logo_option_t option, int value);

        /// <summary>
        /// This call and the next bind to the patched library, so they work only where it is
        /// installed. The path and name are zero-terminated byte arrays.
        /// </summary>
        [DllImport(Patched, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_video_toggle_record(IntPtr player, byte[] path, byte[] name);
        [DllImport(Patched, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_video_set_gaussianblur_int(IntPtr player, libvlc_video_gaussianblur_option_t option, int value);

        /// <summary>
        /// Formats into buffer from a va_list passed as args, writing at most size elements
        /// including the terminator. The return value is the length the full result would need.
        /// </summary>
        [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vsnprintf(char* buffer, UIntPtr size, char* format, char* args);
    }
}
