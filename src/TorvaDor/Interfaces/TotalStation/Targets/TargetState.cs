namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Lock state of a prism target.
    /// </summary>
    public enum TargetState
    {
        TurnedOff,
        Locked,
        Unlocked,
        Empty,
        Measured
    }
}
