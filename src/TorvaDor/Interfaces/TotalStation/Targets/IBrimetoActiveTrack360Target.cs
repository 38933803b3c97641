namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A Brimeto ActiveTrack 360 target.
    /// </summary>
    public interface IBrimetoActiveTrack360Target : IPrismIdTarget
    {
    }
}
