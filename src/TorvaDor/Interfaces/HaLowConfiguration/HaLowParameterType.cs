namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// Kinds of HaLow parameters.
    /// </summary>
    public enum HaLowParameterType
    {
        SSID,
        Channel,
        Encryption,
        RegulatoryDomain,
        TxPower
    }
}
