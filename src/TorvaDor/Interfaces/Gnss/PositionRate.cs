namespace TorvaDor.Interfaces.Gnss
{
    /// <summary>
    /// Rates at which positions or tilt values are streamed.
    /// </summary>
    public enum PositionRate
    {
        OneHz,
        FiveHz,
        TenHz,
        TwentyHz,
        FiftyHz
    }
}
