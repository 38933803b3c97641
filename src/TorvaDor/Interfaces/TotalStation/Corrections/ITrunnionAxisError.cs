using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Trunnion axis error as angle.
    /// </summary>
    public interface ITrunnionAxisError : IInstrumentError
    {
        double Angle { get; }
    }
}
