namespace TorvaDor.Interfaces.Corrections
{
    /// <summary>
    /// An instrument error the sensor corrects for.
    /// </summary>
    public interface IInstrumentError
    {
    }
}
