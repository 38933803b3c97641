namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Directional precision of the observation.
    /// </summary>
    public interface IDirectionalPrecisionObservation : IObservation
    {
        double DirectionalPrecision { get; }
    }
}
