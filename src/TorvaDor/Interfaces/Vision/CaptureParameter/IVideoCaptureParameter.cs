namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A parameter a video stream accepts.
    /// </summary>
    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }
}
