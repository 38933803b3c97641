namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// The transmit power.
    /// </summary>
    public interface IHaLowParameterTxPower : IHaLowParameter
    {
        uint TxPower { get; set; }
    }
}
