using System;

namespace DrareTra.Helpers
{
    public static class ComMath
    {
        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    public static class DateTimeHelper
    {
        /// <summary>
        /// The current Unix time as text, in milliseconds or in seconds.
        /// </summary>
        public static string GetCurrentTimestamp(bool milliseconds)
        {
            DateTimeOffset now = DateTimeOffset.UtcNow;
            return (milliseconds ? now.ToUnixTimeMilliseconds() : now.ToUnixTimeSeconds()).ToString();
        }
    }
}
