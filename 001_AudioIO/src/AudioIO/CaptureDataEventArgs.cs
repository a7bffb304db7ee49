using System.Linq;
using NAudio.Wave;

namespace AudioIO
{
    /// <summary>
    /// Represents Audio capture new data arrived from soundcard event data.
    /// </summary>
    public class CaptureDataEventArgs : WaveInEventArgs
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="bytes"></param>
        public CaptureDataEventArgs(byte[] buffer, int bytes) : base(buffer, bytes)
        {
        }
    }
}
