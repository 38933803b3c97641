namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A parameter that image captures, videos and panoramas all accept.
    /// </summary>
    public interface IGeneralCaptureParameter : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
    }
}
