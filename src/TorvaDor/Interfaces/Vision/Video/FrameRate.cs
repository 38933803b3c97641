namespace TorvaDor.Interfaces.Vision.Video
{
    /// <summary>
    /// Frame rate of a video, in frames per second.
    /// </summary>
    public enum FrameRate
    {
        Fps01,
        Fps03,
        Fps05,
        Fps10,
        Fps15,
        Fps20,
        Fps25,
        Fps30
    }
}
