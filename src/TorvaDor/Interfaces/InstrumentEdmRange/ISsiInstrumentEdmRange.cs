namespace TorvaDor.Interfaces.InstrumentEdmRange
{
    /// <summary>
    /// Reads the distance range of the instrument's EDM.
    /// </summary>
    public interface ISsiInstrumentEdmRange : ISsiInterface
    {
        IInstrumentEdmRange GetInstrumentEdmRange();
    }
}
