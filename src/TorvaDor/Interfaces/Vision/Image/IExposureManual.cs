namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// Exposure time set by hand, between MinExposureMilliseconds and MaxExposureMilliseconds.
    /// </summary>
    public interface IExposureManual : IExposure
    {
        double MinExposureMilliseconds { get; }
        double MaxExposureMilliseconds { get; }
        double Milliseconds { get; set; }
    }
}
