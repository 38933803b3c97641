namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observed horizontal and vertical angles.
    /// </summary>
    public interface IAngleObservation : IObservation
    {
        SphericalAngles Angles { get; }
    }
}
