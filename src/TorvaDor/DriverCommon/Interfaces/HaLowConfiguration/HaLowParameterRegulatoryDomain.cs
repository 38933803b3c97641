/*
 * Lists the regulatory domains a HaLow parameter accepts and holds the selected Domain, tagged as
 * the RegulatoryDomain parameter type.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public class HaLowParameterRegulatoryDomain : IHaLowParameterRegulatoryDomain
  {
    public HaLowParameterRegulatoryDomain(IEnumerable<HaLowRegulatoryDomain> supported)
    {
      _supported = supported;
    }

    public HaLowParameterType Type => HaLowParameterType.RegulatoryDomain;

    /// <summary>
    /// The constructor never sets this, so it keeps the enum's default value until assigned.
    /// </summary>
    public HaLowRegulatoryDomain Domain { get; set; }

    private IEnumerable<HaLowRegulatoryDomain> _supported { get; set; }

    public IEnumerable<HaLowRegulatoryDomain> ListSupportedRegulatoryDomains()
    {
      return _supported;
    }

    public bool IsSupported(HaLowRegulatoryDomain domain)
    {
      return _supported.Contains(domain);
    }
  }
}
