/*
 * Holds a native callback delegate type whose strarg is marshaled as ANSI.
 */
using System;
using System.Runtime.InteropServices;

namespace DrareTra.Contracts
{
    public class PlayerCallBack
    {
    public delegate string NetworkCallback(IntPtr handle, IntPtr userdata, int what, int arg, [MarshalAs(UnmanagedType.LPStr)] string strarg);
    }
}
