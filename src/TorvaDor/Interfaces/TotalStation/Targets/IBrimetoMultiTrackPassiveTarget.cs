namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A passive Brimeto MultiTrack target.
    /// </summary>
    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }
}
