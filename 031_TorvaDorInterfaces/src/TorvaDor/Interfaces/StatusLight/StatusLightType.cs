namespace TorvaDor.Interfaces.StatusLight
{
    /// <summary>
    /// The status lights a sensor can have.
    /// </summary>
    public enum StatusLightType
    {
        RedLED,
        GreenLED,
        BlueLED,
        WhiteLED,
        Laser,
        Phone,
        Bluetooth,
        Tilt,
        PanelPrecise
    }
}
