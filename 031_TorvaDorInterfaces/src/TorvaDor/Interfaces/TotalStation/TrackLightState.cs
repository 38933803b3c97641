namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// States of the track light.
    /// </summary>
    public enum TrackLightState
    {
        Off,
        On,
        Flashing
    }
}
