/*
 * Collects a device number and wave format through chained setters, then build creates the capture
 * from them.
 */
using NAudio.Wave;

namespace AudioIO
{
    public class AudioCaptureBuilder
    {
        private int deviceId;
        private WaveFormat waveFormat;

        public AudioCaptureBuilder fromSourceDevice(int deviceId)
        {
            this.deviceId = deviceId;
            return this;
        }

        public AudioCaptureBuilder withFormat(WaveFormat format)
        {
            waveFormat = format;
            return this;
        }

        public IAudioCapture build()
        {
            // Without a format, build returns null; a device number never set stays 0.
            if(waveFormat != null)
            {
                return new AudioCapture(waveFormat, deviceId);
            }
            return null;
        }
    }
}
