using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace MiraVex
{
    /// <summary>
    /// Passes strings to native code as NUL-terminated UTF-8 and reads native UTF-8 strings back.
    /// Memory it allocated for a call is freed after the call; a pointer that native code handed
    /// over is never freed here.
    /// </summary>
    public class UTF8Marshaler : ICustomMarshaler
    {
        private static readonly UTF8Marshaler instance = new UTF8Marshaler();
        private static readonly HashSet<IntPtr> allocated = new HashSet<IntPtr>();

        public static ICustomMarshaler GetInstance(string cookie)
        {
            return instance;
        }

        public IntPtr MarshalManagedToNative(object managedObj)
        {
            if (managedObj == null)
            {
                return IntPtr.Zero;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(managedObj + "\0");
            IntPtr native = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, native, bytes.Length);
            lock (allocated)
            {
                allocated.Add(native);
            }
            return native;
        }

        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
            {
                return null;
            }
            int length = 0;
            while (Marshal.ReadByte(pNativeData, length) != 0)
            {
                length++;
            }
            byte[] bytes = new byte[length];
            Marshal.Copy(pNativeData, bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            lock (allocated)
            {
                if (!allocated.Remove(pNativeData))
                {
                    return;
                }
            }
            Marshal.FreeHGlobal(pNativeData);
        }

        public void CleanUpManagedData(object managedObj)
        {
        }

        public int GetNativeDataSize()
        {
            return -1;
        }
    }

    /// <summary>
    /// A const char* that native code returns: read as UTF-8 and left to its owner.
    /// </summary>
    public class ConstCharPtrMarshaler : UTF8Marshaler
    {
        private static readonly ConstCharPtrMarshaler instance = new ConstCharPtrMarshaler();

        public static new ICustomMarshaler GetInstance(string cookie)
        {
            return instance;
        }
    }
}
