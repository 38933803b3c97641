namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A parameter of a capture; its Type tells which ICaptureParameter* interface it has.
    /// </summary>
    public interface ICaptureParameter
    {
        CaptureParameterType Type { get; }
    }
}
