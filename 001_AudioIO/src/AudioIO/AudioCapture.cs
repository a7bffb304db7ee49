using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.Wave;
using NAudio.Mixer;
using System.Windows.Threading;

namespace AudioIO
{
    /// <summary>
    /// Captures audio from a device asynchronously.
    /// </summary>
    class AudioCapture : IAudioCapture, IDisposable
    {
        private WaveIn waveIn;
        private UnsignedMixerControl volumeControl;
        private WaveFormat capturingFormat;
        private Dispatcher dispatcher;
        private int capturedBytes;
        private CaptureState captureState;
        private bool disposed;

        /// <summary>
        /// Called when capture state changes.
        /// </summary>
        public event EventHandler<CaptureStateEventArgs> OnStateChanged;

        /// <summary>
        /// Called when new audio data is available.
        /// </summary>
        public event EventHandler<CaptureDataEventArgs> OnCapturedData;


        /// <summary>
        /// Gets captured time.
        /// </summary>
        public TimeSpan CapturedTime
        {
            get
            {
                if (waveIn == null)
                {
                    return TimeSpan.Zero;
                }

                // Duration is derived from bytes delivered so far, e.g. 32000 bytes at 16000 bytes
                // per second gives 2 seconds. It returns zero once waveIn has been released after
                // disposal.
                return TimeSpan.FromSeconds((double)capturedBytes / capturingFormat.AverageBytesPerSecond);
            }
        }


        /// <summary>
        /// Gets if capture has been started.
        /// </summary>
        public bool Started
        {
            // Starting counts as started so that StartCapture cannot begin recording twice before
            // the first block arrives.
            get { return captureState == CaptureState.Starting || captureState == CaptureState.Capturing; }
        }


        /// <summary>
        /// Gets capture state.
        /// </summary>
        public CaptureState State
        {
            get { return captureState; }
        }


        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="format">Wav stream format.</param>
        /// <param name="audioDeviceID">Source audio device number.</param>
        public AudioCapture(WaveFormat format, int audioDeviceID)
        {
            disposed = false;
            // The dispatcher of the constructing thread is captured so state changes raised from
            // device callbacks run on that thread.
            dispatcher = Dispatcher.CurrentDispatcher;
            capturingFormat = format;
            captureState = CaptureState.Stopped;
            // With a function callback, DataAvailable and RecordingStopped are raised on a driver
            // thread rather than the constructing thread.
            waveIn = new WaveIn(WaveCallbackInfo.FunctionCallback());
            waveIn.DeviceNumber = audioDeviceID;
            waveIn.DataAvailable += ((sender, e) =>
            {
                // The counter is updated on the driver thread, not through the dispatcher, so
                // CapturedTime can read it while a block is still being handled.
                capturedBytes += e.BytesRecorded;

                // The move from Starting to Capturing happens only when the first block arrives,
                // and it is queued so the state is only ever changed on the dispatcher thread.
                dispatcher.BeginInvoke(new Action(() =>
                {
                    if (captureState == CaptureState.Starting)
                    {
                        changeStateTo(CaptureState.Capturing);
                    }
                }));

                // Data handlers run on the driver thread, and the buffer may be reused for later
                // blocks, so handlers should copy what they keep.
                OnCapturedData?.Invoke(this, new CaptureDataEventArgs(e.Buffer, e.BytesRecorded));
            });
            waveIn.RecordingStopped += ((sender, e) =>
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    // The check avoids a second Stopped notification when StartCapture has already
                    // reported Stopped after a failure.
                    if (captureState != CaptureState.Stopped)
                    {
                        changeStateTo(CaptureState.Stopped, e.Exception);
                    }

                    // We are disposed and capturing stopped, cleanup resources.
                    if (disposed && waveIn != null)
                    {
                        waveIn.Dispose();
                        waveIn = null;
                    }
                }));
            });
            // The format must be set before recording starts, because the device is opened with
            // it.
            waveIn.WaveFormat = capturingFormat;

            TryInitVolumeControl();
        }

        /// <summary>
        /// Starts capturing audio from device.
        /// </summary>
        public void StartCapture()
        {
            if (!disposed && !Started)
            {
                // Starting is announced before StartRecording, so listeners see it even if the
                // call throws.
                changeStateTo(CaptureState.Starting);

                try
                {
                    // This may throw.
                    waveIn.StartRecording();
                }
                catch (Exception x)
                {
                    changeStateTo(CaptureState.Stopped);
                    
                    // Rethrowing this way restarts the stack trace at this line.
                    throw x;
                }
                
            }
        }
        
        /// <summary>
        /// Stops capturing audio.
        /// If we wanted StartCapture could be used again after calling this.
        /// </summary>
        public void StopCapture()
        {
            if (!disposed && Started)
            {
                // The state stays Stopping until RecordingStopped is handled on the dispatcher,
                // which then sets Stopped.
                changeStateTo(CaptureState.Stopping);

                waveIn.StopRecording();
            }
        }

        /// <summary>
        /// Releases this instance resources.
        /// <example>From now on using StartCapture method will has no sense.</example>
        /// </summary>
        public void Dispose()
        {
            if (!disposed && waveIn != null)
            {
                // Stopping only begins the shutdown, so the flag is set first and RecordingStopped
                // can see it and release the device later.
                StopCapture();

                disposed = true;

                // We have already stopped capture, so dispose object.
                if (captureState == CaptureState.Stopped)
                {
                    waveIn.Dispose();
                    waveIn = null;
                }
            }
        }




        public WaveFormat CapturingFormat
        {
            get
            {
                return capturingFormat;
            }

        }

        /// <summary>
        /// Gets or sets volume value. Percent value in range 0.00 - 1.00.
        /// </summary>
        public double Volume
        {
            // Without a volume control found for the device, reads return 0 and writes are
            // ignored. The mixer's percent runs from 0 to 100.
            get { return volumeControl != null ? volumeControl.Percent / 100 : 0; }
            set
            {
                if (volumeControl != null)
                {
                    volumeControl.Percent = value * 100;
                }
                    
            }
        }

      
        #region Internal methods.

        private void changeStateTo(CaptureState newState, Exception error = null)
        {
            captureState = newState;

            // Handlers run on the calling thread, which is the dispatcher thread for the queued
            // Capturing and Stopped changes.
            OnStateChanged?.Invoke(this, new CaptureStateEventArgs(captureState, error));
        }

        private void TryInitVolumeControl()
        {
            int deviceId = waveIn.DeviceNumber;
            // Vista/Win 7 - Soundcard volume.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // Get capturind line control.
                MixerLine capturingLine = waveIn.GetMixerLine();
                // Only the first volume control is kept. The cast leaves volumeControl null if
                // that control is not unsigned.
                foreach (MixerControl control in capturingLine.Controls)
                {
                    if (control.ControlType == MixerControlType.Volume)
                    {
                        volumeControl = control as UnsignedMixerControl;
                        break;
                    }
                }
            }
            else
            {
                // XP
                Mixer mixer = new Mixer(deviceId);
                // On older systems the volume is looked up through the mixer tree: wave-in
                // destination, then microphone source, then its volume control.
                IEnumerable<MixerLine> destinations = mixer.Destinations
                                                            .Where(d => d.ComponentType == MixerLineComponentType.DestinationWaveIn);
                foreach (MixerLine destination in destinations)
                {
                    IEnumerable<MixerLine> sources = destination.Sources
                                                                .Where(source => source.ComponentType == MixerLineComponentType.SourceMicrophone);
                    foreach (MixerLine source in sources)
                    {
                        IEnumerable<MixerControl> controls = source.Controls
                                                                   .Where(control => control.ControlType == MixerControlType.Volume);
                        foreach (MixerControl control in controls)
                        {
                            volumeControl = control as UnsignedMixerControl;

                            // This break leaves only the inner loop, so a later microphone source
                            // or destination can overwrite the control found earlier.
                            break;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
