namespace TorvaDor.Interfaces.Utilities.Color
{
    /// <summary>
    /// A luminance of one byte (0 to 255).
    /// </summary>
    public interface IOneByteLuminance
    {
        byte Luminance { get; }
    }
}
