namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Dynamic range of an image capture.
    /// </summary>
    public enum DynamicRange
    {
        Low,
        High
    }
}
