/*
 * Mirrors libvlc 3 C enums and event payloads as managed types, so that the native declarations
 * and event callbacks can pass and read them without conversion. Enum values cross the boundary as
 * plain ints, so every member must keep the C header's number. The event struct carries a type
 * code, the sender pointer and a payload field that follows them.
 */
using System;
using System.Runtime.InteropServices;

namespace TELNERIO.VLC
{
    // The libvlc 3 types that the binding passes, laid out as libvlc's C headers on 64-bit.

    /// <summary>libvlc_event_e without its prefix.</summary>
    public enum EventType
    {
        /// <summary>
        /// Media events start at 0 and count up by one. Each implicit value depends on its place,
        /// so inserting or reordering a member shifts every later code.
        /// </summary>
        MediaMetaChanged = 0,
        MediaSubItemAdded,
        MediaDurationChanged,
        MediaParsedChanged,
        MediaFreed,
        MediaStateChanged,
        MediaSubItemTreeAdded,

        /// <summary>
        /// Player events restart at 0x100, so MediaPlayerNothingSpecial is 0x101,
        /// MediaPlayerOpening is 0x102, and so on down to MediaPlayerChapterChanged. A member left
        /// out between them would shift every later value by one.
        /// </summary>
        MediaPlayerMediaChanged = 0x100,
        MediaPlayerNothingSpecial,
        MediaPlayerOpening,
        MediaPlayerBuffering,
        MediaPlayerPlaying,
        MediaPlayerPaused,
        MediaPlayerStopped,
        MediaPlayerForward,
        MediaPlayerBackward,
        MediaPlayerEndReached,
        MediaPlayerEncounteredError,
        MediaPlayerTimeChanged,
        MediaPlayerPositionChanged,
        MediaPlayerSeekableChanged,
        MediaPlayerPausableChanged,
        MediaPlayerTitleChanged,
        MediaPlayerSnapshotTaken,
        MediaPlayerLengthChanged,
        MediaPlayerVout,
        MediaPlayerScrambledChanged,
        MediaPlayerESAdded,
        MediaPlayerESDeleted,
        MediaPlayerESSelected,
        MediaPlayerCorked,
        MediaPlayerUncorked,
        MediaPlayerMuted,
        MediaPlayerUnmuted,
        MediaPlayerAudioVolume,
        MediaPlayerAudioDevice,
        MediaPlayerChapterChanged
    }

    /// <summary>
    /// Sequential layout keeps the fields in C order. On 64-bit the 4-byte type is padded to 8
    /// before the pointer, so p_obj sits at offset 8 and the payload at 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct libvlc_event_t
    {
        public EventType type;
        public IntPtr p_obj;
        public MediaDescriptorUnion MediaDescriptor;
    }

    /// <summary>
    /// Each of these structs mirrors one member of the C event union, and its field types and sizes
    /// must match that member. For example, durations and times are 64-bit long and flags are C
    /// ints.
    /// </summary>
    public struct media_meta_changed { public int meta_type; }
    public struct media_subitem_added { public IntPtr new_child; }
    public struct media_duration_changed { public long new_duration; }
    public struct media_parsed_changed { public int new_status; }
    public struct media_freed { public IntPtr md; }
    public struct media_state_changed { public int new_state; }
    public struct media_subitemtree_added { public IntPtr item; }
    public struct media_player_buffering { public float new_cache; }
    public struct media_player_position_changed { public float new_position; }
    public struct media_player_time_changed { public long new_time; }
    public struct media_player_title_changed { public int new_title; }
    public struct media_player_seekable_changed { public int new_seekable; }
    public struct media_player_pausable_changed { public int new_pausable; }
    public struct media_player_scrambled_changed { public int new_scrambled; }
    public struct media_player_vout_changed { public int new_count; }
    public struct media_list_item_added { public IntPtr item; public int index; }
    public struct media_list_will_add_item { public IntPtr item; public int index; }
    public struct media_list_item_deleted { public IntPtr item; public int index; }
    public struct media_list_will_delete_item { public IntPtr item; public int index; }
    public struct media_list_player_next_item_set { public IntPtr item; }
    public struct media_player_snapshot_taken { public IntPtr psz_filename; }
    public struct media_player_length_changed { public long new_length; }
    public struct vlm_media_event { public IntPtr psz_media_name; public IntPtr psz_instance_name; }
    public struct media_player_media_changed { public IntPtr new_media; }
    public struct media_player_es_changed { public int i_type; public int i_id; }
    public struct media_player_audio_volume { public float volume; }
    public struct media_player_audio_device { public IntPtr device; }
    public struct renderer_discoverer_item_added { public IntPtr item; }
    public struct renderer_discoverer_item_deleted { public IntPtr item; }

    /// <summary>
    /// The values run 0 to 7 in C order, as libvlc_media_get_state returns them, so Ended is 6 and
    /// ERROR is 7.
    /// </summary>
    public enum libvlc_state_t
    {
        NothingSpecial,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped,
        Ended,
        ERROR
    }

    /// <summary>
    /// The values are set by hand because the C numbering skips 1. An implicit sequence would give
    /// LIBVLC_NOTICE the value 1 and be wrong from there on.
    /// </summary>
    public enum libvlc_log_level
    {
        LIBVLC_DEBUG = 0,
        LIBVLC_NOTICE = 2,
        LIBVLC_WARNING = 3,
        LIBVLC_ERROR = 4
    }

    /// <summary>Opaque: handed to the log callback by reference and never read.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct libvlc_log_t
    {
        /// <summary>
        /// This single pointer-sized field gives the struct a size but no meaning. Nothing here
        /// reads it.
        /// </summary>
        public IntPtr opaque;
    }

    /// <summary>
    /// These option codes travel as ints: Enable is 0, Contrast 1, Brightness 2, Hue 3, Saturation
    /// 4 and Gamma 5.
    /// </summary>
    public enum libvlc_video_adjust_option_t
    {
        libvlc_adjust_Enable = 0,
        libvlc_adjust_Contrast,
        libvlc_adjust_Brightness,
        libvlc_adjust_Hue,
        libvlc_adjust_Saturation,
        libvlc_adjust_Gamma
    }

    /// <summary>
    /// Counting from Enable at 0, libvlc_marquee_X ends at 8 and libvlc_marquee_Y at 9.
    /// </summary>
    public enum libvlc_video_marquee_option_t
    {
        libvlc_marquee_Enable = 0,
        libvlc_marquee_Text,
        libvlc_marquee_Color,
        libvlc_marquee_Opacity,
        libvlc_marquee_Position,
        libvlc_marquee_Refresh,
        libvlc_marquee_Size,
        libvlc_marquee_Timeout,
        libvlc_marquee_X,
        libvlc_marquee_Y
    }

    /// <summary>
    /// Counting from enable at 0, libvlc_logo_position ends at 7.
    /// </summary>
    public enum libvlc_video_logo_option_t
    {
        libvlc_logo_enable = 0,
        libvlc_logo_file,
        libvlc_logo_x,
        libvlc_logo_y,
        libvlc_logo_delay,
        libvlc_logo_repeat,
        libvlc_logo_opacity,
        libvlc_logo_position
    }

    /// <summary>The blur filter of a patched libvlc.</summary>
    public enum libvlc_video_gaussianblur_option_t
    {
        /// <summary>
        /// Enable is the only option code. It is passed to the patched blur call in
        /// SafeNativeMethods.
        /// </summary>
        libvlc_gaussianblur_Enable = 0
    }

    /// <summary>A picture's size in pixels.</summary>
    public struct mediaSize
    {
        /// <summary>
        /// These are unsigned to match the uint pointers that libvlc_video_get_size fills.
        /// </summary>
        public uint width;
        public uint height;
    }
}
