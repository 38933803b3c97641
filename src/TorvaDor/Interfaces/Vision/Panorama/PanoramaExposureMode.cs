namespace TorvaDor.Interfaces.Vision.Panorama
{
    /// <summary>
    /// How the exposure is set over the images of a panorama.
    /// </summary>
    public enum PanoramaExposureMode
    {
        Auto,
        Fixed,
        FirstImage
    }
}
