namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Why no RTK solution is available.
    /// </summary>
    public interface IRtkStatusObservation : IObservation
    {
        RTKErrorStatus RTKErrorStatus { get; }
    }
}
