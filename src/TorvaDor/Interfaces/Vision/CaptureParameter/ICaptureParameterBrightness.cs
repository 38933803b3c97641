namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Brightness, between MinBrightness and MaxBrightness.
    /// </summary>
    public interface ICaptureParameterBrightness : IGeneralCaptureParameter
    {
        int MinBrightness { get; }
        int MaxBrightness { get; }
        int Brightness { get; set; }
    }
}
