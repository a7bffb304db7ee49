/*
 * Declares interop shapes for receiving libVLC log messages and events from native code. Both
 * delegates are marshalled as cdecl function pointers. MediaDescriptorUnion mirrors the C union
 * inside a libVLC event, where one block of memory is read as whichever event payload applies.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace TELNERIO.VLC
{
    /// <summary>
    /// Cdecl matches the C callback convention. fmt and args are raw pointers to a printf-style
    /// format and its variable argument list, so turning them into text needs native formatting in
    /// an unsafe context.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal unsafe delegate void InternalLogCallback(IntPtr data, libvlc_log_level level, ref libvlc_log_t ctx, char* fmt, char* args);

    /// <summary>
    /// The event is passed by reference into native memory, and userData comes back as it was given
    /// when the callback was attached.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void InternalEventCallback(ref libvlc_event_t evt, IntPtr userData);

    /// <summary>
    /// Every field sits at offset 0, so the struct is as large as its largest member and all fields
    /// share the same bytes. Only the member matching the event's type holds meaningful data, and
    /// reading another member reinterprets those bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct MediaDescriptorUnion
    {
        [FieldOffset(0)]
        public media_meta_changed media_meta_changed;
        [FieldOffset(0)]
        public media_subitem_added media_subitem_added;
        [FieldOffset(0)]
        public media_duration_changed media_duration_changed;
        [FieldOffset(0)]
        public media_parsed_changed media_parsed_changed;
        [FieldOffset(0)]
        public media_freed media_freed;
        [FieldOffset(0)]
        public media_state_changed media_state_changed;
        [FieldOffset(0)]
        public media_subitemtree_added media_subitemtree_added;
        [FieldOffset(0)]
        public media_player_buffering media_player_buffering;
        [FieldOffset(0)]
        public media_state_changed media_player_chapter_changed;
        [FieldOffset(0)]
        public media_player_position_changed media_player_position_changed;
        [FieldOffset(0)]
        public media_player_time_changed media_player_time_changed;
        [FieldOffset(0)]
        public media_player_title_changed media_player_title_changed;
        [FieldOffset(0)]
        public media_player_seekable_changed media_player_seekable_changed;
        [FieldOffset(0)]
        public media_player_pausable_changed media_player_pausable_changed;
        [FieldOffset(0)]
        public media_player_scrambled_changed media_player_scrambled_changed;
        [FieldOffset(0)]
        public media_player_vout_changed media_player_vout_changed;
        [FieldOffset(0)]
        public media_list_item_added media_list_item_added;
        [FieldOffset(0)]
        public media_list_will_add_item media_list_will_add_item;
        [FieldOffset(0)]
        public media_list_item_deleted media_list_item_deleted;
        [FieldOffset(0)]
        public media_list_will_delete_item media_list_will_delete_item;
        [FieldOffset(0)]
        public media_list_player_next_item_set media_list_player_next_item_set;
        [FieldOffset(0)]
        public media_player_snapshot_taken media_player_snapshot_taken;
        [FieldOffset(0)]
        public media_player_length_changed media_player_length_changed;
        [FieldOffset(0)]
        public vlm_media_event vlm_media_event;
        [FieldOffset(0)]
        public media_player_media_changed media_player_media_changed;
        [FieldOffset(0)]
        public media_player_es_changed media_player_es_changed;
        [FieldOffset(0)]
        public media_player_audio_volume media_player_audio_volume;
        [FieldOffset(0)]
        public media_player_audio_device media_player_audio_device;
        [FieldOffset(0)]
        public renderer_discoverer_item_added renderer_discoverer_item_added;
        [FieldOffset(0)]
        public renderer_discoverer_item_deleted renderer_discoverer_item_deleted;
    }
}
