namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Dilution of precision with geometric and time components.
    /// </summary>
    public interface IExtendedDilutionOfPrecisionObservation : IDilutionOfPrecisionObservation
    {
        double GDOP { get; }
        double TDOP { get; }
    }
}
