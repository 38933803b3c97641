namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Signal strength of the distance meter.
    /// </summary>
    public interface IEdmSignalStrengthObservation : IObservation
    {
        int SignalStrength { get; }
    }
}
