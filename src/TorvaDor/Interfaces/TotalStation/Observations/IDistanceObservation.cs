namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observed slope distance.
    /// </summary>
    public interface IDistanceObservation : IObservation
    {
        double SlopeDistance { get; }
    }
}
