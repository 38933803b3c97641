namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// White balance of a capture. Auto, Incandescent and Fluorescent are other names of Automatic,
    /// LightBulb and Neon.
    /// </summary>
    public enum WhiteBalanceType
    {
        Automatic,
        Daylight,
        LightBulb,
        Neon,
        Cloudy,
        Custom,
        Manual,
        None,
        OnePush,
        Auto = Automatic,
        Incandescent = LightBulb,
        Fluorescent = Neon
    }
}
