using System;

namespace AudioIO
{
    /// <summary>
    /// Represents Audio capture state change event data.
    /// </summary>
    public class CaptureStateEventArgs : EventArgs
    {
        private CaptureState state;
        /// <summary>
        /// This holds the exception reported by the device, if any, when capture ended.
        /// </summary>
        private Exception lastError;

        /// <summary>
        /// Gets capture state.
        /// </summary>
        public CaptureState State
        {
            get { return state; }
        }

        /// <summary>
        /// Gets the last capture error.
        /// </summary>
        public Exception LastError
        {
            get { return lastError; }
        }


        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="state">Current capture state.</param>
        /// <param name="lastError">The last capture error.</param>
        public CaptureStateEventArgs(CaptureState state, Exception lastError = null)
        {
            this.state = state;
            this.lastError = lastError;
        }
    }
}
