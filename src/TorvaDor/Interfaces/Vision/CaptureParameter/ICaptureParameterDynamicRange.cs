namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Dynamic range of an image capture.
    /// </summary>
    public interface ICaptureParameterDynamicRange : IImageCaptureParameter
    {
        DynamicRange DynamicRange { get; set; }
    }
}
