/*
 * Supplies a 16-hex-digit nonce, cut from the 32 digits of a new Guid's "N" form, and ComMath's
 * millisecond Unix timestamp.
 */
using System;
using DrareTra.Helpers;

namespace DrareTra
{
    public static class ConnectSDKHelper
    {
        /// <summary>
        /// A random 16-character hex nonce.
        /// </summary>
        public static string GuidTo16String()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        public static long GetTimeStamp()
        {
            return ComMath.GetTimeStamp();
        }
    }
}
