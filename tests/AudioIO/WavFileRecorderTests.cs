/*
 * Checks WavFileRecorder by writing one second of 8 kHz, 16-bit mono audio. The file is read back
 * with NAudio's WaveFileReader and its RIFF header is inspected byte by byte. A second test checks
 * that AudioCaptureBuilder builds nothing without a format.
 */
using System;
using System.IO;
using AudioIO;
using NAudio.Wave;
using Xunit;

namespace MiraVex.Tests.AudioIO
{
    public class WavFileRecorderTests
    {
        [Fact]
        public void RecordsBlockIntoWavFileThatReadsBack()
        {
            var format = new WaveFormat(8000, 16, 1);
            // 16000 bytes at 8000 samples a second, 2 bytes a sample and one channel is exactly
            // one second.
            var block = new byte[16000];
            for (int i = 0; i < block.Length; i++) block[i] = (byte)i;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");

            var recorder = WavFileRecorder.open(path, format);
            recorder.write(block, 0, block.Length);
            Assert.Equal(block.Length, recorder.BytesRecorded);
            Assert.Equal(TimeSpan.FromSeconds(1), recorder.RecordedDuration);
            recorder.close();

            using (var reader = new WaveFileReader(path))
            {
                Assert.Equal(format, reader.WaveFormat);
                Assert.Equal(block.Length, reader.Length);
                Assert.Equal(TimeSpan.FromSeconds(1), reader.TotalTime);
                var back = new byte[block.Length];
                Assert.Equal(block.Length, reader.Read(back, 0, back.Length));
                Assert.Equal(block, back);
            }
            byte[] file = File.ReadAllBytes(path);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(file, 0, 4));
            Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(file, 8, 4));
            // The RIFF size field counts the file minus its first 8 bytes, so this holds only if
            // close wrote the final sizes.
            Assert.Equal(file.Length - 8, BitConverter.ToInt32(file, 4));
            File.Delete(path);
        }

        [Fact]
        public void BuilderWithoutFormatMakesNoCapture()
        {
            // Only a source device is set; with no format, build returns null.
            Assert.Null(new AudioCaptureBuilder().fromSourceDevice(0).build());
        }
    }
}
