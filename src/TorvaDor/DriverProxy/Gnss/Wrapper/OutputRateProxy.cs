namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum OutputRateProxy
    {
        OutputRate_Off,
        OutputRate_TwentyHz,
        OutputRate_TenHz,
        OutputRate_FiveHz,
        OutputRate_TwoHz,
        OutputRate_OneHz,
        OutputRate_TwoSeconds,
        OutputRate_FiveSeconds,
        OutputRate_TenSeconds,
        OutputRate_FifteenSeconds,
        OutputRate_ThirtySeconds,
        OutputRate_SixtySeconds,
        OutputRate_FiveMinutes,
        OutputRate_TenMinutes
    }
}
