namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Meta data of a video frame.
    /// </summary>
    public interface IVideoFrameMetaData : IImagingProperty
    {
        long Timestamp { get; }
        uint Flags { get; }
        uint Reserved0 { get; }
        uint Reserved1 { get; }
        uint Reserved2 { get; }
        uint Reserved3 { get; }
    }
}
