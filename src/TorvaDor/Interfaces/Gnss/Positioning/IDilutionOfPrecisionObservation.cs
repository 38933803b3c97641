namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Horizontal, vertical and position dilution of precision.
    /// </summary>
    public interface IDilutionOfPrecisionObservation : IObservation
    {
        double HDOP { get; }
        double VDOP { get; }
        double PDOP { get; }
    }
}
