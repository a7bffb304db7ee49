/*
 * Callers start and stop capture, adjust Volume, and receive state changes and captured data
 * through the two events. State reports a CaptureState value, and CapturingFormat gives the audio
 * format.
 */
using System;
using NAudio.Wave;

namespace AudioIO
{
    /// <summary>
    /// Captures audio from a device asynchronously.
    /// </summary>
    public interface IAudioCapture : IDisposable
    {
        event EventHandler<CaptureStateEventArgs> OnStateChanged;

        event EventHandler<CaptureDataEventArgs> OnCapturedData;

        TimeSpan CapturedTime { get; }

        bool Started { get; }

        CaptureState State { get; }

        WaveFormat CapturingFormat { get; }

        double Volume { get; set; }

        void StartCapture();

        void StopCapture();
    }
}
