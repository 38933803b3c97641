namespace TorvaDor.Interfaces.InstrumentEdmRange
{
    /// <summary>
    /// Distance range of an EDM.
    /// </summary>
    public interface IInstrumentEdmRange
    {
    }
}
