/*
 * Lists the instrument models this layer can drive; Theodolite is an alias that shares the value
 * of BrimetoSSeries.
 */
namespace GARTEBEX.InstrumentControl
{
    public enum InstrumentType
    {
        BrimetoSSeries,
        BrimetoSXSeries,
        SpectraPrecisionFOCUS30,
        BrimetoMockTS,
        Unknown,
        M1,
        M1_Carbon,
        S6TotalStation,
        S8TotalStation,
        SX10TotalStation,
        SpectraPrecisionLaserManager,
        Dummy,
        Theodolite = BrimetoSSeries
    }
}
