/*
 * Declares a cdecl native callback that takes an event code and returns a string.
 */
using System;
using System.Runtime.InteropServices;

namespace MiraVex.Sdk
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate string KJUNI_USER_DELEGATE(nint handle, nint userdata, int what, int arg, string strarg);
}
