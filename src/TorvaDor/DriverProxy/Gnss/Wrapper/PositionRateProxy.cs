namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum PositionRateProxy
    {
        PositionRate_OneHz,
        PositionRate_TwentyHz,
        PositionRate_TenHz,
        PositionRate_FiveHz,
        PositionRate_FiftyHz
    }
}
