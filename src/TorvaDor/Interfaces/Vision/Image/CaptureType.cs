namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// What a capture holds.
    /// </summary>
    public enum CaptureType
    {
        Image,
        ImageProperty
    }
}
