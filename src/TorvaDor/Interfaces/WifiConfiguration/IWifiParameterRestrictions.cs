using System.Collections.Generic;

namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The country the radio must obey the rules of, and the radar (DFS) and indoor restrictions.
    /// </summary>
    public interface IWifiParameterRestrictions : IWifiParameter
    {
        IEnumerable<CountryCode> ListSupportedCountryCode();

        bool IsSupported(CountryCode region);

        CountryCode CountryCode { get; set; }

        bool UseDFS60s { get; set; }

        bool UseDFS600s { get; set; }

        bool IndoorOnly { get; set; }
    }
}
