namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// How the exposure of a capture is set.
    /// </summary>
    public enum ExposureType
    {
        Automatic,
        Manual
    }
}
