namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Quality of a video, 0 to 1.
    /// </summary>
    public interface ICaptureParameterVideoQuality : IVideoCaptureParameter
    {
        double Quality { get; set; }
    }
}
