using System.Collections.Generic;

namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// The regulatory domain whose rules the radio obeys.
    /// </summary>
    public interface IHaLowParameterRegulatoryDomain : IHaLowParameter
    {
        IEnumerable<HaLowRegulatoryDomain> ListSupportedRegulatoryDomains();

        bool IsSupported(HaLowRegulatoryDomain domain);

        HaLowRegulatoryDomain Domain { get; set; }
    }
}
