namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Sharpness, between 0 and MaxSharpnessValue.
    /// </summary>
    public interface ICaptureParameterSharpness : IGeneralCaptureParameter
    {
        int MaxSharpnessValue { get; }
        int SharpnessModifier { get; set; }
    }
}
