namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Supported instrument families, plus a mock, plus Unknown.
    /// </summary>
    public enum InstrumentType
    {
        BrimetoSSeries,
        BrimetoSXSeries,
        SpectraPrecisionFOCUS30,
        BrimetoMockTS,
        Unknown
    }
}
