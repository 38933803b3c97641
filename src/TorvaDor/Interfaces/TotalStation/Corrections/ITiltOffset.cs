using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Offset of the tilt sensor in trunnion and sighting direction.
    /// </summary>
    public interface ITiltOffset : IInstrumentError
    {
        double Trunnion { get; }
        double Sighting { get; }
    }
}
