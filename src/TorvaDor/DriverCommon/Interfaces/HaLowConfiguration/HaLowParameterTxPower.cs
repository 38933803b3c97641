/*
 * Carries a transmit power value for the TxPower parameter type; with no constructor, it stays 0
 * until set.
 */
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public class HaLowParameterTxPower : IHaLowParameterTxPower
  {
    public HaLowParameterType Type => HaLowParameterType.TxPower;

    public uint TxPower { get; set; }
  }
}
