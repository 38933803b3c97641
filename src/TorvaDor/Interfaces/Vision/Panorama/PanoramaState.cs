namespace TorvaDor.Interfaces.Vision.Panorama
{
    /// <summary>
    /// State of a panorama. PanoramaRunning is another name of Running; PanoramaStopped and Stopped
    /// of NotRunning.
    /// </summary>
    public enum PanoramaState
    {
        NotRunning,
        Running,
        Stopping,
        PanoramaRunning = Running,
        PanoramaStopped = NotRunning,
        Stopped = NotRunning
    }
}
