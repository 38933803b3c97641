namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// States of the track light; a lit track light flashes, Flashing is another name of On.
    /// </summary>
    public enum TrackLightState
    {
        Off,
        On,
        Flashing = On
    }
}
