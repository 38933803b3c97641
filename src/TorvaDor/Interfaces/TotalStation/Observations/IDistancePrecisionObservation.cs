namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Precision of the observed slope distance.
    /// </summary>
    public interface IDistancePrecisionObservation : IObservation
    {
        double SlopeDistancePrecision { get; }
    }
}
