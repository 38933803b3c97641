namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A Brimeto MultiTrack target for machine control.
    /// </summary>
    public interface IBrimetoMultiTrackMachineControlTarget : IPrismIdTarget
    {
    }
}
