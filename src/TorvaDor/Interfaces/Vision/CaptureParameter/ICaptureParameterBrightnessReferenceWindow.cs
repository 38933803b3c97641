namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The window the brightness is measured in, as fractions (0 to 1) of the image.
    /// </summary>
    public interface ICaptureParameterBrightnessReferenceWindow : IGeneralCaptureParameter
    {
        double NormalizedCenterColumn { get; set; }
        double NormalizedCenterRow { get; set; }
        double NormalizedWindowSize { get; set; }
    }
}
