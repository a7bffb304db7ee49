/*
 * Wraps one native libVLC media player handle and forwards each call to the matching
 * SafeNativeMethods function with the stored _playerPointer. The player is created either empty
 * from a libVLC instance or directly from a media handle. Dispose or the finalizer releases it
 * once and zeroes the pointer. Callers usually set the render window and media first and attach
 * the event callback. After that they drive playback, seeking, snapshots, recording and the video
 * and audio filters. Options added here go to whichever media the player currently holds; that
 * media is fetched and released around the call.
 */
using System;
using System.Runtime.InteropServices;
using DrareTra.Helpers;

namespace TELNERIO.VLC
{
    class LibVlcPlayer
    {
        private IntPtr _playerPointer;
        /// <summary>
        /// Outside the class the handle can only be read; the constructors and Dispose are what
        /// assign _playerPointer.
        /// </summary>
        internal IntPtr Pointer
        {
            get { return _playerPointer; }
            private set { _playerPointer = value; }
        }

        /// <summary>
        /// The player starts with no media, so libvlc_media_player_set_media has to supply one
        /// before play has anything to open.
        /// </summary>
        internal LibVlcPlayer(IntPtr vlc, int id)
        {
            _playerPointer = SafeNativeMethods.libvlc_media_player_new(vlc);
        }

        /// <summary>
        /// The native player keeps its own reference to the media, so the LibVlcMedia that supplied
        /// the handle can be disposed independently.
        /// </summary>
        internal LibVlcPlayer(IntPtr media)
        {
            _playerPointer = SafeNativeMethods.libvlc_media_player_new_from_media(media);
        }

        /// <summary>
        /// Releases the native player when the object is collected without an explicit Dispose; the
        /// zero check makes a second release a no-op.
        /// </summary>
        ~LibVlcPlayer()
        {
            Dispose();
        }

        internal void Dispose()
        {
            // Clearing the pointer after release makes later Dispose calls, including the one from
            // the finalizer, do nothing.
            if (IntPtr.Zero != _playerPointer)
            {
                SafeNativeMethods.libvlc_media_player_release(_playerPointer);
                _playerPointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Written by Set_Gaussianblur_Enable; the native blur option is set separately through
        /// libvlc_set_Gaussianblur_Enable.
        /// </summary>
        int gaussianblur = 1;
        /// <summary>
        /// Registers the same callback and usr_data for thirty player events on one event manager.
        /// usr_data comes back unchanged with each event, and the callback has to tell events apart
        /// by the type in the event data. Return codes are ignored, so a failed registration goes
        /// unreported. The delegate must stay referenced for as long as the player can raise
        /// events.
        /// </summary>
        public void libvlc_event_attach(InternalEventCallback callback, IntPtr usr_data)
        {
            IntPtr eventManager = SafeNativeMethods.libvlc_media_player_event_manager(_playerPointer);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerMediaChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerNothingSpecial, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerOpening, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerBuffering, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerPlaying, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerPaused, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerStopped, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerForward, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerBackward, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerEndReached, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerEncounteredError, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerTimeChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerPositionChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerSeekableChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerPausableChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerTitleChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerSnapshotTaken, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerLengthChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerVout, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerScrambledChanged, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerESAdded, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerESDeleted, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerESSelected, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerCorked, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerUncorked, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerMuted, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerUnmuted, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerAudioVolume, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerAudioDevice, callback, usr_data);
            SafeNativeMethods.libvlc_event_attach(eventManager, EventType.MediaPlayerChapterChanged, callback, usr_data);
        }

        /**
         * 设置渲染窗口
         * <param name="win_handle">窗口句柄</param>
         */
        public void libvlc_media_player_set_hwnd(int win_handle)
        {
            SafeNativeMethods.libvlc_media_player_set_hwnd(_playerPointer, win_handle);
        }


        /**
         * 
         * 获取播放媒体
         * 
         */
        public IntPtr libvlc_media_player_get_media()
        {
            // The returned media handle carries a reference that the caller must give back with
            // libvlc_media_release, as libvlc_media_add_option below does.
            return SafeNativeMethods.libvlc_media_player_get_media(_playerPointer);
        }

        /**
         * 重新设置播放媒体
         * <param name="libvlc_media">媒体对象指针</param>
         */
        public void libvlc_media_player_set_media(IntPtr libvlc_media)
        {
            // The player retains the new media and drops its reference to the previous one, so the
            // caller still owns and must release its own reference.
            SafeNativeMethods.libvlc_media_player_set_media(_playerPointer, libvlc_media);
        }

        /**
         * 增加option
         * <param name="option">选项</param>
         */
        public void libvlc_media_add_option(byte[] option)
        {
            // libvlc_media_player_get_media adds a reference, and the release two lines down
            // returns it. The media therefore stays alive for as long as the player holds it.
            IntPtr media = SafeNativeMethods.libvlc_media_player_get_media(_playerPointer);
            SafeNativeMethods.libvlc_media_add_option(media, option);
            SafeNativeMethods.libvlc_media_release(media);
        }

        /**
         * 是否可以播放
         */
        public int libvlc_media_player_will_play()
        {
            // Non-zero means the player is able to play; 0 means it is not.
            return SafeNativeMethods.libvlc_media_player_will_play(_playerPointer);
        }


        /**
         * 是否正在播放
         */
        public bool libvlc_media_player_is_playing()
        {
            return SafeNativeMethods.libvlc_media_player_is_playing(_playerPointer);
        }

        /**
         * 播放
         */
        public int libvlc_media_player_play()
        {
            // Returns 0 once playback has been started and -1 on error; progress after that is
            // reported through the events attached above.
            return SafeNativeMethods.libvlc_media_player_play(_playerPointer);
        }

        /**
         * 
         * 停止
         * 
         */
        public void libvlc_media_player_stop()
        {
            SafeNativeMethods.libvlc_media_player_stop(_playerPointer);
        }

        /**
         * 
         * 是否可以暂停
         * 
         */
        public bool libvlc_media_player_can_pause()
        {
            return SafeNativeMethods.libvlc_media_player_can_pause(_playerPointer);
        }

        /**
         * 
         * 暂停
         * 
         */
        public void libvlc_media_player_pause()
        {
            // Toggles between pause and resume; it has no effect when
            // libvlc_media_player_can_pause reports false.
            SafeNativeMethods.libvlc_media_player_pause(_playerPointer);
        }

        /**
         * 
         * 设置播放倍数
         * 
         */
        public int libvlc_media_player_set_rate(float rate)
        {
            // 1.0 is normal speed and 2.0 is double; a return of -1 means the rate was not
            // applied.
            return SafeNativeMethods.libvlc_media_player_set_rate(_playerPointer, rate);
        }

        /**
         * 
         * 播放下一帧
         * 
         */
        public void libvlc_media_player_next_frame()
        {
            // Steps a paused player forward by exactly one frame.
            SafeNativeMethods.libvlc_media_player_next_frame(_playerPointer);
        }

        /**
         * 
         * 截图
         * 
         * <param name="filepath">截图文件路径</param>
         * <param name="i_width">图片宽度（为0使用视频宽度）</param>
         * <param name="i_height">图片高度（为0使用视频高度）</param>
         */
        public int libvlc_video_take_snapshot(int num, byte[] filepath, int i_width, int i_height)
        {
            // num selects the video output, 0 for the first; the call returns 0 on success and -1
            // on error. When only one of the width and height is 0, the other follows from the
            // video's aspect ratio.
            return SafeNativeMethods.libvlc_video_take_snapshot(_playerPointer, num, filepath, i_width, i_height);
        }

        /**
         * 
         * 录像
         * 
         * <param name="psz_filepath">录像文件路径</param>
         * <param name="psz_filename">录像文件名</param>
         */
        public int libvlc_video_toggle_record(byte[] psz_filepath, byte[] psz_filename)
        {
            return SafeNativeMethods.libvlc_video_toggle_record(_playerPointer, psz_filepath, psz_filename);
        }

        /**
         * Set new video aspect ratio.
         * <param name="psz_aspect">new video aspect-ratio or NULL to reset to default @warning The caller keeps ownership of the string</param>
         */
        public void libvlc_video_set_aspect_ratio([MarshalAs(UnmanagedType.LPArray)] byte[] psz_aspect)
        {
            SafeNativeMethods.libvlc_video_set_aspect_ratio(_playerPointer, psz_aspect);
        }

        /**
         * 全屏
         * <param name="is_full_screen">开启或关闭全屏</param>
         */
        public void libvlc_set_fullscreen(int is_full_screen)
        {
            // Treated as a boolean: non-zero turns full screen on and 0 turns it off.
            SafeNativeMethods.libvlc_set_fullscreen(_playerPointer, is_full_screen);
        }

        public void libvlc_set_Gaussianblur_Enable(int value)
        {
            // Writes the requested value to the log at error level on every call, before the
            // native setting is changed.
            LogHelper.WriteLog("libvlc_set_Gaussianblur_Enable exception " + value.ToString(), LogType.Error, "", "");
            SafeNativeMethods.libvlc_video_set_gaussianblur_int(_playerPointer, libvlc_video_gaussianblur_option_t.libvlc_gaussianblur_Enable, value);
        }

        public void Set_Gaussianblur_Enable(int value)
        {
            // Only stores the value; no native call is made, so the picture changes only through
            // libvlc_set_Gaussianblur_Enable.
            this.gaussianblur = value;
        }

        /**
         * Set new crop filter geometry.
         * <param name="psz_geometry">new crop filter geometry (NULL to unset) @warning The caller keeps ownership of the string</param>
         */
        public void libvlc_video_set_crop_geometry([MarshalAs(UnmanagedType.LPArray)] byte[] psz_geometry)
        {
            SafeNativeMethods.libvlc_video_set_crop_geometry(_playerPointer, psz_geometry);
        }

        /**
         * 获取是否静音
         * <returns>true 静音;false 取消静音</returns>
         */
        public int libvlc_audio_get_mute()
        {
            // Returns an int rather than a bool: 1 when muted, 0 when not, and -1 when there is no
            // audio output.
            return SafeNativeMethods.libvlc_audio_get_mute(_playerPointer);
        }

        /**
         * 设置静音状态
         * <param name="status">静音状态</param>
         */
        public void libvlc_audio_set_mute(int status)
        {
            // Non-zero mutes and 0 unmutes.
            SafeNativeMethods.libvlc_audio_set_mute(_playerPointer, status);
        }

        /**
         * 切换静音状态
         */
        public void libvlc_audio_toggle_mute()
        {
            SafeNativeMethods.libvlc_audio_toggle_mute(_playerPointer);
        }

        /**
         * 获取播放时间
         * <returns>播放时间<returns>
         */
        public long libvlc_media_player_get_time()
        {
            // Playback time in milliseconds, or -1 when the player has no media.
            return SafeNativeMethods.libvlc_media_player_get_time(_playerPointer);
        }

        /**
         * 设置播放时间
         * <param>播放时间</param>
         */
        public void libvlc_media_player_set_time(long time)
        {
            // Time is in milliseconds and only takes effect on seekable media.
            SafeNativeMethods.libvlc_media_player_set_time(_playerPointer, time);
        }

        /**
         * 获取音量
         * <returns>音量<returns>
         */
        public int libvlc_audio_get_volume()
        {
            // Volume in percent, where 100 is nominal loudness; -1 means there is no audio output.
            return SafeNativeMethods.libvlc_audio_get_volume(_playerPointer);
        }

        /**
         * 设置音量
         * <param>音量</param>
         */
        public void libvlc_audio_set_volume(int volume)
        {
            // Percent, with 0 silent and 100 nominal; the native success code is discarded.
            SafeNativeMethods.libvlc_audio_set_volume(_playerPointer, volume);
        }

        /**
         * 指定video类型
         * <param name="title">video类型</param>
         */
        public void libvlc_media_player_set_title(int title)
        {
            SafeNativeMethods.libvlc_media_player_set_title(_playerPointer, title);
        }

        /**
         * 获取视频大小
         * <param name="num">视频Id</param>
         * <param name="x">视频宽度</param>
         * <param name="y">视频高度</param>
         */
        public unsafe void libvlc_video_get_size(uint num, uint* x, uint* y)
        {
            // x and y must point to writable uint storage, such as stack variables, that the
            // native call fills with the width and height of output num.
            SafeNativeMethods.libvlc_video_get_size(_playerPointer, num, x, y);
        }

        /**
         * Set new video adjustment option.
         * \param p_mi media player
         * \param option adjust option to set
         * \param value adjust option value
         * \version LibVLC 2.1.0 or later
         * \sa libvlc_video_adjust_option_t
         */
        public void libvlc_video_set_adjust_int(libvlc_video_adjust_option_t option, int value)
        {
            // The adjust filter stays inactive until the Enable option is set to 1; brightness,
            // contrast and the other values have no visible effect before that.
            SafeNativeMethods.libvlc_video_set_adjust_int(_playerPointer, option, value);
        }

        /**
         * Get a float for player, possibly performing conversion.
         */
        public float libvlc_video_get_adjust_float(libvlc_video_adjust_option_t option)
        {
            // Reads back the adjust value as a float, converting it natively when the option is
            // stored as an integer.
            return SafeNativeMethods.libvlc_video_get_adjust_float(_playerPointer, option);
        }

        /**
         * Set a float for player performing, possibly performing conversion.
         */
        public void libvlc_video_set_adjust_float(libvlc_video_adjust_option_t option, float value)
        {
            SafeNativeMethods.libvlc_video_set_adjust_float(_playerPointer, option, value);
        }

        /**
         * Set a string for player using the marq filter,
         * performing validity checks.
         */
        public void libvlc_video_set_marquee_string(libvlc_video_marquee_option_t option, byte[] value)
        {
            // Marquee text is shown only after the marquee Enable option is set through
            // libvlc_video_set_marquee_int.
            SafeNativeMethods.libvlc_video_set_marquee_string(_playerPointer, option, value);
        }

        /**
         * Set an integer for player using the marq filter,
         * performing validity checks.
         */
        public void libvlc_video_set_marquee_int(libvlc_video_marquee_option_t option, int value)
        {
            // Setting the Enable option to 1 turns the marquee filter on, and 0 turns it off.
            SafeNativeMethods.libvlc_video_set_marquee_int(_playerPointer, option, value);
        }

        /**
         * Set a string for player performing, possibly using the logo filter
         * performing validity checks.
         */
        public void libvlc_video_set_logo_string(libvlc_video_logo_option_t option, byte[] value)
        {
            // The logo filter needs its Enable option set through libvlc_video_set_logo_int before
            // a file given here appears.
            SafeNativeMethods.libvlc_video_set_logo_string(_playerPointer, option, value);
        }

        /**
         * Set an integer for player using the logo filter,
         * performing validity checks.
         */
        public void libvlc_video_set_logo_int(libvlc_video_logo_option_t option, int value)
        {
            // Integer logo options such as Enable, position and opacity go through this call.
            SafeNativeMethods.libvlc_video_set_logo_int(_playerPointer, option, value);
        }
    }
}
