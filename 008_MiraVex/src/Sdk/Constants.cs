/*
 * Holds the native library name as one compile-time constant.
 */
namespace MiraVex.Sdk
{
    internal static class Constants
    {
        internal const string LibraryName = "libKJuni-pc-wrapper";
    }
}
