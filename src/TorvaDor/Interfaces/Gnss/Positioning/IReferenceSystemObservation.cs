using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The reference frame, tectonic plate and epoch the position is given in.
    /// </summary>
    public interface IReferenceSystemObservation : IObservation
    {
        ReferenceFrame ReferenceFrame { get; }
        TectonicPlate TectonicPlate { get; }
        double Epoch { get; }
        string GlobalEpsgId { get; }
    }
}
