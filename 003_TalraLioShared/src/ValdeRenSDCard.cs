/*
 * Wraps one native SD-card playback handle from libValdeRen-pc-wrapper behind instance methods.
 * The constructor creates the handle, and every other public method routes its native call through
 * SafeAction. SafeAction locks the instance and skips the call when the handle is zero. Dispose
 * destroys the handle and zeroes it inside that same lock. So a call that races with Dispose
 * either finishes first or becomes a no-op that returns its default value. Query methods copy
 * native string results into managed strings before returning, while the stream, record, snapshot,
 * volume and window methods pass their arguments straight through.
 */
using System;
using System.Runtime.InteropServices;
using MiraVex.Sdk;

namespace TalraLio.Shared
{
    public class ValdeRenSDCard : IDisposable
    {
        /// <summary>
        /// The extern declarations are public and static, so callers can reach them directly and
        /// bypass SafeAction's handle check and lock. Plain string parameters are marshaled with
        /// CharSet.Ansi, and those marked with the custom marshaler attribute are converted by that
        /// type instead.
        /// </summary>
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_create_SDCard", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_create_SDCard(string deviceUid, KJUNI_GET_MODE mode, IntPtr windowHandle, KJUNI_DECODE decode);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_SDCard_set_user_delagate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_SDCard_set_user_delagate(IntPtr Handle, IntPtr userdata, KJUNI_USER_DELEGATE getUrlGelegate);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_SDCard_set_eventcallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_SDCard_set_eventcallback(IntPtr Handle, IntPtr userdata, KJUNI_EVENT_CALLBACK eventCallBack);
        /// <summary>
        /// time_pos is marshaled as Ansi, while begin_time in the two stream-start imports below
        /// goes through the custom marshaler, so changing the encoding on one path leaves the other
        /// as it is.
        /// </summary>
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_send_SDCard_vod_command", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_send_SDCard_vod_command(IntPtr Handle, KJUNI_SD_VOD vod, string time_pos);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_start_single_SDCard_stream", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_start_single_SDCard_stream(IntPtr Handle, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string begin_time);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_start_continuous_SDCard_stream", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_start_continuous_SDCard_stream(IntPtr Handle, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string begin_time);
        /// <summary>
        /// Returns a raw native pointer, which request_download_single_SDCard_stream hands back to
        /// its caller without reading it.
        /// </summary>
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_request_download_single_SDCard_stream", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_request_download_single_SDCard_stream(IntPtr Handle, string begin_time);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_stop_SDCard_stream", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_stop_SDCard_stream(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_destory_SDCard", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_destory_SDCard(IntPtr Handle);
        /// <summary>
        /// The Info, list, video_list and day_list imports return pointers to native strings, and
        /// the wrappers below copy each one with Marshal.PtrToStringAnsi straight after the call.
        /// </summary>
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_request_SDCard_Info", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_request_SDCard_Info(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_format_SDCard", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_format_SDCard(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_request_SDCard_list", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_request_SDCard_list(IntPtr Handle, string date);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_request_SDCard_video_list", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_request_SDCard_video_list(System.IntPtr Handle, string date, uint page_size);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_request_SDCard_day_list", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_request_SDCard_day_list(IntPtr Handle, string date);
        /// <summary>
        /// From here on the exported names carry no SDCard part and take a KJUNI_MODULE argument
        /// that defaults to KJuni_SDCard. The wrapper methods still pass that value explicitly.
        /// </summary>
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_start_record", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_start_record_SDCard(IntPtr Handle, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string path, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_stop_record", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_stop_record_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_take_snapshot", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_take_snapshot_SDCard(IntPtr Handle, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string path, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_volume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_set_volume_SDCard(IntPtr Handle, float volunme, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_get_volume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern float c_ValdeRen_get_volume_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_get_player_states", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int c_ValdeRen_get_player_states_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_window_size", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int c_ValdeRen_set_window_size_SDCard(IntPtr Handle, int width, int height, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_speed", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int c_ValdeRen_set_speed_SDCard(IntPtr Handle, float speed, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_isplaying", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern bool c_ValdeRen_isplaying_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_get_current_position", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern Int64 c_ValdeRen_get_current_position_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_start", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int c_ValdeRen_start(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_step_play", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int c_ValdeRen_step_play_SDCard(IntPtr Handle, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_scaling_mode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_set_scaling_mode(IntPtr Handle, int mode, KJUNI_MODULE module = KJUNI_MODULE.KJuni_SDCard);

        /// <summary>
        /// IntPtr.Zero here means either creation returned zero or Dispose has run, and SafeAction
        /// treats both cases the same by skipping every call. The field is public, so outside code
        /// that writes to it changes which handle every wrapper acts on.
        /// </summary>
        public IntPtr m_handle = IntPtr.Zero;
        /// <summary>
        /// Calls the native create directly, not through SafeAction, because no handle exists yet.
        /// A zero result is not reported: it leaves the instance inert, with each method returning
        /// its default.
        /// </summary>
        public ValdeRenSDCard(string deviceUid, KJUNI_GET_MODE mode, IntPtr windowHandle, KJUNI_DECODE decode)
        {
            m_handle = c_ValdeRen_create_SDCard(deviceUid, mode, windowHandle, decode);
        }

        /// <summary>
        /// userdata is handed to native as is, together with the callback, and nothing in this
        /// class reads or releases it.
        /// </summary>
        public void setDelegate(IntPtr userdata, KJUNI_USER_DELEGATE kjdelegate)
        {
            SafeAction(()=>
            {
                c_ValdeRen_SDCard_set_user_delagate(m_handle, userdata, kjdelegate);
            });
        }

        public void setEventCallBack(IntPtr userdata, KJUNI_EVENT_CALLBACK kjeventcallback)
        {
            SafeAction(() =>
            {
                c_ValdeRen_SDCard_set_eventcallback(m_handle, userdata, kjeventcallback);
            });
        }

        /// <summary>
        /// vod selects the command and time_pos goes through as an Ansi string. The native call
        /// returns nothing, so this wrapper has no result to pass on.
        /// </summary>
        public void send_SDCard_vod_command(KJUNI_SD_VOD vod, string  time_pos)
        {
            SafeAction(() =>
            {
                c_ValdeRen_send_SDCard_vod_command(m_handle, vod, time_pos);
            });
        }

        /// <summary>
        /// begin_time is converted by the custom marshaler declared on the import, the same as in
        /// start_continuous_SDCard_stream.
        /// </summary>
        public void start_single_SDCard_stream(string begin_time)
        {
            SafeAction(() =>
            {
                c_ValdeRen_start_single_SDCard_stream(m_handle, begin_time);
            });
        }

        public void start_continuous_SDCard_stream(string begin_time)
        {
            SafeAction(() =>
            {
                c_ValdeRen_start_continuous_SDCard_stream(m_handle, begin_time);
            });
        }

        public void stop_SDCard_stream()
        {
            SafeAction(() =>
            {
                c_ValdeRen_stop_SDCard_stream(m_handle);
            });
        }

        /// <summary>
        /// Destroying the handle and zeroing it happen under one lock, so a second Dispose sees a
        /// zero handle and returns without calling destroy again. The class has no finalizer, so
        /// the native handle is released only when Dispose is called.
        /// </summary>
        public void Dispose()
        {
            SafeAction(() =>
            {
                c_ValdeRen_destory_SDCard(m_handle);
                // Zeroing inside the lock is what makes every later SafeAction skip its call. If
                // the assignment ran outside the lock, another thread could pass the destroyed
                // handle to native.
                m_handle = IntPtr.Zero;
            });
        }

        /// <summary>
        /// Returns IntPtr.Zero when the handle is zero, so a caller cannot tell that case apart
        /// from a native call that returned zero.
        /// </summary>
        public IntPtr request_download_single_SDCard_stream(string begin_time)
        {
            IntPtr res = IntPtr.Zero;
            SafeAction(() =>
            {
                res = c_ValdeRen_request_download_single_SDCard_stream(m_handle, begin_time);
            });

            return res;
        }

        public string request_SDCard_Info() 
        {
            // The "" default survives only when SafeAction skips the call. If native returns a
            // null pointer, Marshal.PtrToStringAnsi yields null, so callers can receive null here
            // and in the month, video_list and day_list requests.
            string res = "";
            SafeAction(() =>
            {
                IntPtr AS = c_ValdeRen_request_SDCard_Info(m_handle);
                res = Marshal.PtrToStringAnsi(AS);
            });

            return res;
        }

        public void format_SDCard() 
        {
            SafeAction(() =>
            {
                c_ValdeRen_format_SDCard(m_handle);
            });
        }

        /// <summary>
        /// Despite its name, this forwards date unchanged to the native list entry point,
        /// ValdeRen_request_SDCard_list.
        /// </summary>
        public string request_SDCard_month(string date)
        {
            string bk = "";
            SafeAction(() =>
            {
                bk = Marshal.PtrToStringAnsi(c_ValdeRen_request_SDCard_list(m_handle, date));
            });
            return bk;
        }

        /// <summary>
        /// page_size is forwarded as an unsigned value. Nothing here checks it or splits the
        /// returned string into pages.
        /// </summary>
        public string request_SDCard_video_list(string date, uint page_size) 
        {
            string bk = "";
            SafeAction(() =>
            {
                bk = Marshal.PtrToStringAnsi(c_ValdeRen_request_SDCard_video_list(m_handle, date, page_size));
            });
            return bk;
        }

        public string request_SDCard_day_list(string date) 
        {
            string bk = "";
            SafeAction(() =>
            {
                bk = Marshal.PtrToStringAnsi(c_ValdeRen_request_SDCard_day_list(m_handle, date));
            });
            return bk;
        }

        /// <summary>
        /// filepath is converted by the custom marshaler on the import, and the module argument is
        /// fixed to KJuni_SDCard.
        /// </summary>
        public void startRecord(string filepath)
        {
            SafeAction(() =>
            {
                c_ValdeRen_start_record_SDCard(m_handle, filepath, KJUNI_MODULE.KJuni_SDCard);
            });
        }

        public void stopRecord()
        {
            SafeAction(() =>
            {
                c_ValdeRen_stop_record_SDCard(m_handle, KJUNI_MODULE.KJuni_SDCard);
            });
        }

        public void takesnapshot(string filepath)
        {
            SafeAction(() =>
            {
                c_ValdeRen_take_snapshot_SDCard(m_handle, filepath, KJUNI_MODULE.KJuni_SDCard);
            });
        }

        /// <summary>
        /// volume is forwarded without a range check. getVolume below returns 0 when the handle is
        /// zero.
        /// </summary>
        public void setVolume(float volume)
        {
            SafeAction(() =>
            {
                c_ValdeRen_set_volume_SDCard(m_handle, volume, KJUNI_MODULE.KJuni_SDCard);
            });
        }

        public float getVolume()
        {
            float res = 0;
            SafeAction(() =>
            {
                res = c_ValdeRen_get_volume_SDCard(m_handle, KJUNI_MODULE.KJuni_SDCard);
            });

            return res;
        }

        public void setScalingMode(int mode)
        {
            SafeAction(() =>
            {
                c_ValdeRen_set_scaling_mode(m_handle, mode, KJUNI_MODULE.KJuni_SDCard);
            });
        }

        /// <summary>
        /// Returns 0 when the handle is zero, the same value a native position of zero would give.
        /// </summary>
        public Int64 getCurrentPosition()
        {
            Int64 res = 0;
            SafeAction(() =>
            {
                res = c_ValdeRen_get_current_position_SDCard(m_handle, KJUNI_MODULE.KJuni_SDCard);
            });

            return res;
        }

        /// <summary>
        /// Returns false when the handle is zero, so a disposed instance reports not playing.
        /// </summary>
        public bool isPlaying()
        {
            bool res = false;
            SafeAction(() =>
            {
                res = c_ValdeRen_isplaying_SDCard(m_handle, KJUNI_MODULE.KJuni_SDCard);
            });

            return res;
        }

        /// <summary>
        /// Returns the native int result. When the call is skipped it returns 0, and getPlayerState
        /// does the same.
        /// </summary>
        public int setWindowSize(int width, int height)
        {
            int res = 0;
            SafeAction(() =>
            {
                res = c_ValdeRen_set_window_size_SDCard(m_handle, width, height, KJUNI_MODULE.KJuni_SDCard);
            });

            return res;
        }

        public int getPlayerState() 
        {
            int res = 0;
            SafeAction(() =>
            {
                res = c_ValdeRen_get_player_states_SDCard(m_handle, KJUNI_MODULE.KJuni_SDCard);
            });

            return res;
        }

        /// <summary>
        /// Locks on the instance itself, so every wrapper, Dispose included, runs one at a time per
        /// object, and any outside lock on the same instance waits in the same queue. The native
        /// call runs while the lock is held, so a slow call delays all the others. Results leave
        /// through locals captured by the caller's lambda, and those locals keep their defaults
        /// when the handle is zero.
        /// </summary>
        private void SafeAction(Action action)
        {
            lock(this)
            {
                if (IntPtr.Zero == m_handle) return;
                if (action == null) return;
                action();
            }
        }
    }
}
