/*
 * Wraps a network name string as the SSID parameter, stored as given with no length or null
 * checks.
 */
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public class HaLowParameterSSID : IHaLowParameterSSID
  {
    public HaLowParameterSSID(string ssid)
    {
      SSID = ssid;
    }

    public HaLowParameterType Type => HaLowParameterType.SSID;

    public string SSID { get; set; }
  }
}
