using System;

namespace LumiSoft.Net.IO
{
    /// <summary>
    /// The exception that is thrown when the read amount of data exceeds maximum allowed limit.
    /// </summary>
    public class DataSizeExceededException : Exception
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DataSizeExceededException()
        {
        }
    }
}
