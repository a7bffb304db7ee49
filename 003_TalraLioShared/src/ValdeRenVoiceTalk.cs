/*
 * Wraps one native voice-talk handle from the same library. The constructor creates the handle,
 * and the delegate, talk, device and volume methods forward to native calls. Dispose destroys the
 * handle and zeroes the field. Every method except Dispose returns early with a default value when
 * the handle is zero.
 */
using System;
using System.Runtime.InteropServices;
using MiraVex.Sdk;

namespace TalraLio.Shared
{
    /// <summary>
    /// Owns one native voice-talk handle. Unlike ValdeRenSDCard it takes no lock, and each method
    /// checks the handle and then calls. The check and the call are not atomic, so Dispose must not
    /// run at the same time as another call on the same instance.
    /// </summary>
    public class ValdeRenVoiceTalk : IDisposable
    {
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_create_voice_talk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_create_voice_talk(string deviceUid, KJUNI_GET_MODE mode);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_voice_talk_set_user_delagate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_voice_talk_set_user_delagate(IntPtr Handle, IntPtr userdata, KJUNI_USER_DELEGATE getParamsGelegate);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_voice_talk_set_eventcallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_voice_talk_set_eventcallback(IntPtr Handle, IntPtr userdata, KJUNI_EVENT_CALLBACK eventCallBack);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_destroy_voice_talk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_destroy_voice_talk(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_start_voice_talk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_start_voice_talk(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_stop_voice_talk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_stop_voice_talk(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_get_voice_device", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr c_ValdeRen_get_voice_device(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_voice_Device", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_set_voice_Device(IntPtr Handle, int idx);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_voice_default_device", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_set_voice_default_device(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_get_voice_volume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern float c_ValdeRen_get_voice_volume(IntPtr Handle);
        [DllImport("libValdeRen-pc-wrapper", EntryPoint = "ValdeRen_set_voice_volume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern void c_ValdeRen_set_voice_volume(IntPtr Handle, float volume);


        /// <summary>
        /// Zero after a failed create or after Dispose. The field is public, so writing to it from
        /// outside changes which handle every method uses.
        /// </summary>
        public IntPtr m_handle = IntPtr.Zero;

        /// <summary>
        /// The create result is not checked. A zero handle turns every method except Dispose into a
        /// no-op.
        /// </summary>
        public ValdeRenVoiceTalk(string deviceUid, KJUNI_GET_MODE mode)
        {
            m_handle = c_ValdeRen_create_voice_talk(deviceUid, mode);
        }
        public void setDelegate(IntPtr userdata, KJUNI_USER_DELEGATE kjdelegate)
        {
            // userdata is passed to native together with the delegate, and this class neither
            // reads nor releases it.
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_voice_talk_set_user_delagate(m_handle, userdata, kjdelegate);
        }

        public void setEventCallBack(IntPtr userdata, KJUNI_EVENT_CALLBACK kjeventcallback)
        {
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_voice_talk_set_eventcallback(m_handle, userdata, kjeventcallback);
        }

        public void startTalk() 
        {
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_start_voice_talk(m_handle);
        }

        public void stopTalk()
        {
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_stop_voice_talk(m_handle);
        }

        /// <summary>
        /// Returns "" when the handle is zero, and the ?? also turns a null native pointer into "",
        /// so this method never returns null. The layout of the device string is decided by native.
        /// </summary>
        public string getVoiceDevices() 
        {
            if (IntPtr.Zero == m_handle) return "";
            return Marshal.PtrToStringAnsi(c_ValdeRen_get_voice_device(m_handle)) ?? "";
        }

        /// <summary>
        /// idx is forwarded unchecked, so native alone decides what an out-of-range index does.
        /// </summary>
        public void setVoiceDevice(int idx)
        {
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_set_voice_Device(m_handle, idx);
        }

        public void setDefaultDevice()
        {
            if (IntPtr.Zero == m_handle) return;
            c_ValdeRen_set_voice_default_device(m_handle);
        }

        public void setVoiceVolume(float volume)
        {
            if (IntPtr.Zero == m_handle) return;
            // volume is forwarded without a range check.
            c_ValdeRen_set_voice_volume(m_handle, volume);
        }

        public float getVoiceVolume()
        {
            // Returns -1 without calling native when the handle is zero. Otherwise it returns the
            // native float unchanged.
            if (IntPtr.Zero == m_handle) return -1;
            return c_ValdeRen_get_voice_volume(m_handle);
        }

        /// <summary>
        /// Destroys the handle and then zeroes the field, so every other method becomes a no-op
        /// afterwards. The class has no finalizer, so the native handle is released only when
        /// Dispose is called.
        /// </summary>
        public void  Dispose()
        {
            c_ValdeRen_destroy_voice_talk(m_handle);
            m_handle = IntPtr.Zero;
        }
    }
}
