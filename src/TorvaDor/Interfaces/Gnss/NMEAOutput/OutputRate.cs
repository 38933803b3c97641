namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// How often an NMEA message is sent.
    /// </summary>
    public enum OutputRate
    {
        Off,
        TwentyHz,
        TenHz,
        FiveHz,
        TwoHz,
        OneHz,
        TwoSeconds,
        FiveSeconds,
        TenSeconds,
        FifteenSeconds,
        ThirtySeconds,
        SixtySeconds,
        FiveMinutes,
        TenMinutes
    }
}
