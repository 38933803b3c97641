namespace TorvaDor.Interfaces.TotalStation.InstrumentEdmRange
{
    /// <summary>
    /// Range of the distance meter of a total station.
    /// </summary>
    public interface IInstrumentEdmRangeTotalStation : Interfaces.InstrumentEdmRange.IInstrumentEdmRange
    {
        double EdmRangeMinimum { get; }
        double EdmRangeMaximum { get; }
    }
}
