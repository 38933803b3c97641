namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// When the ID of a MultiTrack target is checked.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdMode
    {
        Active,
        SemiActive,
        NoCheck,
        InclCheck
    }
}
