namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Progress of the RTK solution.
    /// </summary>
    public interface IRtkProgressObservation : IObservation
    {
        RTKProgressStatus RTKProgressStatus { get; }
    }
}
