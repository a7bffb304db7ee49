/*
 * Wraps one native libVLC media handle. The constructor creates it either from a network location
 * or from a local path. Dispose or the finalizer releases it once and then zeroes the pointer. In
 * between, callers add decoding options, start parsing, read duration or state, and attach event
 * callbacks. Each of these goes straight to the handle kept in _mediaPointer. Pointer exposes that
 * handle so other code, such as a player, can use the same media.
 */
using System;
using System.Text;
using DrareTra.Helpers;

namespace TELNERIO.VLC
{
    class LibVlcMedia
    {
        /// <summary>
        /// Assigning a value changes which handle Dispose will release later; the handle held
        /// before is not released by the setter.
        /// </summary>
        internal IntPtr Pointer
        {
            get { return _mediaPointer; }
            set { _mediaPointer = value; }
        }

        private IntPtr _mediaPointer = IntPtr.Zero;

        /// <summary>
        /// Picks the native constructor in CreateMedia: Net uses libvlc_media_new_location, Local
        /// uses libvlc_media_new_path.
        /// </summary>
        internal enum MediaType
        {
            Net,
            Local
        }

        /// <summary>
        /// CreateMedia throws when the native call returns a null handle, so a constructed object
        /// holds a non-zero pointer until Dispose.
        /// </summary>
        internal LibVlcMedia(IntPtr vlc, LibVlcMedia.MediaType type, IntPtr url)
        {
            _mediaPointer = CreateMedia(vlc, type, url);
        }

        /// <summary>
        /// Covers objects that are collected without an explicit Dispose; the zero check in Dispose
        /// turns a second release into a no-op.
        /// </summary>
        ~LibVlcMedia()
        {
            Dispose();
        }

        internal void Dispose()
        {
            // Zeroing right after the release is what makes repeated Dispose calls, and the
            // finalizer after an explicit Dispose, skip the native call.
            if (IntPtr.Zero != _mediaPointer)
            {
                SafeNativeMethods.libvlc_media_release(_mediaPointer);
                _mediaPointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 创建多媒体对象
        /// </summary>
        /// <param name="vlc">LibVlc对象指针</param>
        /// <param name="type">多媒体类型</param>
        /// <param name="url">多媒体URL/路径</param>
        IntPtr CreateMedia(IntPtr vlc, LibVlcMedia.MediaType type, IntPtr url)
        {
            // The final else can only be reached with a value cast to MediaType that is neither of
            // its two members.
            if (type == MediaType.Net)
            {
                IntPtr media = SafeNativeMethods.libvlc_media_new_location(vlc, url);
                if (media == IntPtr.Zero)
                {
                    throw new Exception("libvlc_media_new_location exception");
                }
                return media;
            }
            else if (MediaType.Local == type)
            {
                IntPtr media = SafeNativeMethods.libvlc_media_new_path(vlc, url);
                if (media == IntPtr.Zero)
                {
                    throw new Exception("libvlc_media_new_path exception");
                }
                return media;
            }
            else
            {
                throw new Exception("Unknown VLC Media Type");
            }
        }

        /// <summary>
        /// 解析视频参数
        /// </summary>
        /// <param name="is_hard_decoder">是否使用硬件解码</param>
        internal void libvlc_media_add_option(bool is_hard_decoder)
        {
            // An exception partway through is logged and swallowed, so options after the failing
            // one are not added and the caller gets no signal.
            try
            {
                // 优化参数
                string threadValue = ":avcodec-threads=2";
                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(threadValue));
                string hevcValue = ":base-hevc-dpb-size=5";

                // H265编码缓存以下数值总和为缓存总大小
                // 1.hevc-dpb-size = 5
                // 2.HD-picture-buffers-per-thread = 1
                // 3.thread = 2

                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(hevcValue));

                string h264Value = ":base-h264-dpb-size=20";

                // H264编码缓存数值总和为缓存总大小
                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(h264Value));

                string hdValue = ":picture-buffers-per-thread=1";
                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(hdValue));

                string timeoutValue = ":ipv4-timeout=9000";
                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(timeoutValue));

                string optionValue;

                // The two branches send the same pair of options, one specific to H.264 and one
                // general, and differ only in the value: "any" allows a hardware decoder and
                // "none" forces software decoding.
                if (is_hard_decoder) // 硬件解码
                {

                    optionValue = ":avcodec-hw-h264=any";
                    SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(optionValue));

                    optionValue = ":avcodec-hw=any";
                    SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(optionValue));
                }
                else // 软件解码
                {
                    optionValue = ":avcodec-hw-h264=none";
                    SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(optionValue));

                    optionValue = ":avcodec-hw=none";
                    SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(optionValue));
                }

                SafeNativeMethods.libvlc_media_add_option(_mediaPointer, Encoding.UTF8.GetBytes(optionValue));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("_SetupVlcMediaOptions exception: " + ex.ToString(), LogType.Error, "", "");
            }
        }

        /// <summary>
        /// Subscribes the one callback to seven media events through the array overload; any
        /// exception is swallowed and that overload's return code is dropped.
        /// </summary>
        internal void libvlc_event_attach(InternalEventCallback callback, IntPtr usr_data)
        {
            try
            {
                libvlc_event_attach(new EventType[]{EventType.MediaMetaChanged, EventType.MediaSubItemAdded,
                            EventType.MediaDurationChanged, EventType.MediaParsedChanged, EventType.MediaFreed,
                            EventType.MediaStateChanged, EventType.MediaSubItemTreeAdded},
                            callback, usr_data);
            }
            catch (Exception)
            {

            }
        }

        /**
         * 启动解析（异步）
         */
        public void libvlc_media_parse()
        {
            SafeNativeMethods.libvlc_media_parse(_mediaPointer);
        }

        /**
         * 获取视频时长
         * <returns>视频时长</returns>
         */
        public long libvlc_media_get_duration()
        {
            return SafeNativeMethods.libvlc_media_get_duration(_mediaPointer);
        }

        /**
         * 获取视频状态
         * <returns>视频状态</returns>
         */
        public libvlc_state_t libvlc_media_get_state()
        {
            return SafeNativeMethods.libvlc_media_get_state(_mediaPointer);
        }

        /**
         * 为视频增加option
         * <param name="option">选项</param>
         */
        public void libvlc_media_add_option(byte[] option)
        {
            SafeNativeMethods.libvlc_media_add_option(_mediaPointer, option);
        }

        /// <summary>
        /// 设置回调函数
        /// </summary>
        /// <param name="event_type"></param>
        /// <param name="callback"></param>
        /// <param name="usr_data"></param>
        public int libvlc_event_attach(EventType event_type, InternalEventCallback callback, IntPtr usr_data)
        {
            // Looks up the media's event manager again on every call; the native result is
            // returned unchanged, 0 meaning the callback was registered.
            return SafeNativeMethods.libvlc_event_attach(SafeNativeMethods.libvlc_media_event_manager(_mediaPointer), event_type, callback, usr_data);
        }

        /// <summary>
        /// 设置回调函数
        /// </summary>
        /// <param name="event_types"></param>
        /// <param name="callback"></param>
        /// <param name="usr_data"></param>
        public int libvlc_event_attach(EventType[] event_types, InternalEventCallback callback, IntPtr usr_data)
        {
            // Fetches the event manager once and registers each type in turn without stopping on
            // an error. ret keeps the last non-zero code, so 0 means every registration succeeded,
            // for example codes 0, -1, 0 give -1. An empty array also returns 0.
            IntPtr eventManager = SafeNativeMethods.libvlc_media_event_manager(_mediaPointer);
            int ret = 0;
            foreach (EventType event_type in event_types)
            {
                int tmp = SafeNativeMethods.libvlc_event_attach(eventManager, event_type, callback, usr_data);
                if (tmp != 0)
                {
                    ret = tmp;
                }
            }

            return ret;
        }
    }
}
