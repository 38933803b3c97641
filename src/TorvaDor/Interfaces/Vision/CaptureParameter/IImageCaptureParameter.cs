namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A parameter an image capture accepts.
    /// </summary>
    public interface IImageCaptureParameter : ICaptureParameter
    {
    }
}
