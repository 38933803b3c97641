namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Ambiguity ratio when RTK initialized.
    /// </summary>
    public interface IRatioAtInitializationObservation : IObservation
    {
        double Ratio { get; }
    }
}
