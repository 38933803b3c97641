namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// JPEG format with its quality, 0 to 1.
    /// </summary>
    public interface IImageFormatJpeg : IImageFormat
    {
        double Quality { get; set; }
    }
}
