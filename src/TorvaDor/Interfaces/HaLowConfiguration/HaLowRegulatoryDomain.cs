namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// Regulatory domains of HaLow radios.
    /// </summary>
    public enum HaLowRegulatoryDomain
    {
        Undefined,
        FCC,
        ETSI,
        IC,
        TELEC,
        MIC
    }
}
