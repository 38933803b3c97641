namespace TorvaDor.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Collimation error of the tracker.
    /// </summary>
    public interface ITrackerCollimationError : ICollimationError
    {
    }
}
