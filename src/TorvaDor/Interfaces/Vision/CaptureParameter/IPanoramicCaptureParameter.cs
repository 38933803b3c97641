namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A parameter a panorama accepts.
    /// </summary>
    public interface IPanoramicCaptureParameter : ICaptureParameter
    {
    }
}
