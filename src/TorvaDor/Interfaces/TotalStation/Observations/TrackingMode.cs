namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Modes of tracking a moving target.
    /// </summary>
    public enum TrackingMode
    {
        Normal,
        TenHz,
        TwentyHz,
        Fast,
        Camera,
        Distance,
        Position,
        Velocity,
        Off = Normal
    }
}
