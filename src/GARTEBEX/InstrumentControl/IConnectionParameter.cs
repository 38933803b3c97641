namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Target of a connection, passed to IInstrumentControl.OpenConnection. Its kind decides
    /// which connection types can use it.
    /// </summary>
    public interface IConnectionParameter
    {
    }
}
