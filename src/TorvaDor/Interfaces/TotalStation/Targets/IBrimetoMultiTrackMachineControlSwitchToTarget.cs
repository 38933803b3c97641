namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A Brimeto MultiTrack machine control target at a known position.
    /// </summary>
    public interface IBrimetoMultiTrackMachineControlSwitchToTarget : IPrismIdTarget
    {
        SphericalAngles Position { get; set; }
    }
}
