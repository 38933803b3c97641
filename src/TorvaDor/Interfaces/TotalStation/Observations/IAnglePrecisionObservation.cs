namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Precision of the observed angles.
    /// </summary>
    public interface IAnglePrecisionObservation : IObservation
    {
        double HorizontalAnglePrecision { get; }
        double VerticalAnglePrecision { get; }
    }
}
