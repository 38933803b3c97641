using TorvaDor.Interfaces.Tilt;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observed tilt in trunnion and sighting direction.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
        double Trunnion { get; }
        double Sighting { get; }
        TiltState State { get; }
    }
}
