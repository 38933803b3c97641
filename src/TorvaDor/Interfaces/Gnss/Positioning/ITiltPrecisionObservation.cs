namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Precision of the attitude.
    /// </summary>
    public interface ITiltPrecisionObservation : IObservation
    {
        double PitchPrecision { get; }
        double RollPrecision { get; }
        double YawPrecision { get; }
    }
}
