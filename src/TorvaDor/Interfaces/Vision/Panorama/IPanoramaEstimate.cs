using TorvaDor.Interfaces.Utilities.Time;

namespace TorvaDor.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Progress and remaining time of a panorama.
    /// </summary>
    public interface IPanoramaEstimate
    {
        int ImagesCompleted { get; }
        int ImagesTotal { get; }
        ITimeEstimate TimeEstimate { get; }

        /// <summary>
        /// Gets the share of images completed, in percent.
        /// </summary>
        int Progress { get; }
    }
}
