namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// Result of a capture.
    /// </summary>
    public interface ICapture
    {
        CaptureType CaptureType { get; }
    }
}
