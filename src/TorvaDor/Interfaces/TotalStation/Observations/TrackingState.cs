namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// States of tracking; the later names are other names of the first ones.
    /// </summary>
    public enum TrackingState
    {
        NotTracking,
        Starting,
        Tracking,
        Stopping,
        Idle = NotTracking,
        Start = Starting,
        Stop = NotTracking,
        Ready = Tracking
    }
}
