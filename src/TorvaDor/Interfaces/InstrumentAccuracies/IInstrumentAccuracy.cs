namespace TorvaDor.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// Accuracy of an instrument.
    /// </summary>
    public interface IInstrumentAccuracy
    {
    }
}
