namespace AudioIO
{
    /// <summary>
    /// State of an audio capture.
    /// </summary>
    public enum CaptureState
    {
        Stopped,
        Starting,
        Capturing,
        Stopping
    }
}
