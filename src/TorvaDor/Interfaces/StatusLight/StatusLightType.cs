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
        // GARTEBEX's name (BrimetoUtility.Convert) for the instrument's white status light.
        PanelPrecise = WhiteLED
    }
}
