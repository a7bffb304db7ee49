/*
 * Declares a cdecl native callback that receives an event code, two longs and two strings.
 */
using System;
using System.Runtime.InteropServices;

namespace MiraVex.Sdk
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void KJUNI_EVENT_CALLBACK(nint handle, nint userdata, int what, long arg1, long arg2, string strarg1, string strarg2);
}
