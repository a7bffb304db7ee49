using System;
using System.Linq;
using System.IO;
using NAudio.Wave;

namespace AudioIO
{
    /// <summary>
    /// This class wraps WaveFileWriter.
    /// </summary>
    public class WavFileRecorder
    {
        private WaveFileWriter writer;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="internalWriter"></param>
        private WavFileRecorder(WaveFileWriter internalWriter)
        {
            writer = internalWriter;
        }


        /// <summary>
        /// Opens WAV file for writing.
        /// </summary>
        /// <param name="wavPath">WAV file path.</param>
        /// <param name="format">WAV format.</param>
        /// <returns>Returns WAV file writer.</returns>
        public static WavFileRecorder open(string wavPath, WaveFormat format)
        {
            // The file is created or overwritten immediately, and the WAV header is written from
            // this format.
            WaveFileWriter generator = new WaveFileWriter(wavPath, format);
            WavFileRecorder writer = new WavFileRecorder(generator);
            return writer;
        }

        /// <summary>
        /// Opens WAV stream for writing.
        /// </summary>
        /// <param name="outStream">Output stream.</param>
        /// <param name="format">WAV format.</param>
        /// <returns>Returns WAV file writer.</returns>
        public static WavFileRecorder open(Stream outStream, WaveFormat format)
        {
            WaveFileWriter generator = new WaveFileWriter(outStream, format);
            WavFileRecorder writer = new WavFileRecorder(generator);
            return writer;
        }


        /// <summary>
        /// Writes WAV data into output.
        /// <example>Please make sure that you open WAV file writer in that format in what you capture data.</example>
        /// </summary>
        /// <param name="buffer">Capturedor audio data.</param>
        /// <param name="offset">Start offset in buffer.</param>
        /// <param name="bytes">How many bytes to write starting from offset.</param>
        public void write(byte[] buffer, int offset, int bytes)
        {
            // Only the bytes from offset up to offset plus bytes are written. They are appended
            // without any conversion.
            writer.Write(buffer, offset, bytes);
        }


        /// <summary>
        /// Closes WAV file writing.
        /// </summary>
        public void close()
        {
            // Closing finalizes the header sizes. A file left unclosed may carry wrong lengths.
            writer.Close();
        }

        /// <summary>
        /// Closes WAV file writing. This method doesn't throw exception if wev exception occours eg. underleying stream is already closed.
        /// </summary>
        public void closeSilently()
        {
            try
            {
                // Every exception is swallowed, including ones from finalizing the header, so a
                // damaged file can go unnoticed.
                writer.Close();
            }
            catch(Exception)
            {
                // Skip errors.
            }            
        }

        /// <summary>
        /// Gets recorded bytes after calling Write.
        /// </summary>
        public long BytesRecorded
        {
            get
            {
                if (writer == null)
                {
                    return 0;
                }

                // Length counts only audio data bytes written, not the header.
                return writer.Length;
            }
        }

        /// <summary>
        /// Gets recorded duration.
        /// </summary>
        public TimeSpan RecordedDuration
        {
            get
            {
                if (writer == null)
                {
                    return TimeSpan.Zero;
                }

                // For example, 88200 bytes at 44100 bytes per second gives 2 seconds.
                return TimeSpan.FromSeconds((double)writer.Length / (double)writer.WaveFormat.AverageBytesPerSecond);
            }
        }
    }
}
