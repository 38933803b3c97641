using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Transfer object to communicate the WiFi restrictions
    /// </summary>
    public class WifiParameterRestrictions : IWifiParameterRestrictions
    {
        #region Fields

        /// <summary>
        /// List of supported Country region code
        /// </summary>
        private IEnumerable<CountryCode> supportedCountryCode;

        /// <summary>
        /// Selected region
        /// </summary>
        private CountryCode countryCode;

        /// <summary>
        /// Set or retrieve the DFS is allowed
        /// </summary>
        private bool useDFS60s;

        /// <summary>
        /// Set or retrieve the DFS 600s is allowed
        /// </summary>
        private bool useDFS600s;

        /// <summary>
        /// Set or retrieve indoor only value
        /// </summary>
        private bool indoorOnly;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default ctor
        /// </summary>
        public WifiParameterRestrictions(IEnumerable<CountryCode> supportedCountryCodes
            , CountryCode countryCode
            , bool indoorOnly
            , bool useDfs60s
            , bool useDfs600s)
        {
            // No property validates its value, so a country code outside the supported list is
            // accepted here and later.
            CountryCode = countryCode;
            IndoorOnly = indoorOnly;
            // The 60 s and 600 s flags are independent; both may be true at once.
            UseDFS60s = useDfs60s;
            UseDFS600s = useDfs600s;
            // Stored without copy or null check; ListSupportedCountryCode hands out this same
            // reference.
            supportedCountryCode = supportedCountryCodes;
        }

        #endregion Constructor

        #region IWifiParameterRestrictions implementation

        /// <inheritdoc />
        public WifiParameterType Type => WifiParameterType.Restrictions;

        private IEnumerable<CountryCode> SupportedCountryCodes
        {
            get { return supportedCountryCode; }

            set { supportedCountryCode = value; }
        }

        /// <inheritdoc />
        public IEnumerable<CountryCode> ListSupportedCountryCode()
        {
            return SupportedCountryCodes;
        }

        /// <inheritdoc />
        public bool IsSupported(CountryCode region)
        {
            // Throws if the constructor received a null sequence; CountryCode itself is not
            // checked against this list.
            return SupportedCountryCodes.Contains(region);
        }

        /// <inheritdoc />
        public CountryCode CountryCode { get { return countryCode; } set { countryCode = value; } }

        /// <inheritdoc />
        public bool UseDFS60s { get { return useDFS60s; } set { useDFS60s = value; } }

        /// <inheritdoc />
        public bool UseDFS600s { get { return useDFS600s; } set { useDFS600s = value; } }

        /// <inheritdoc />
        public bool IndoorOnly { get { return indoorOnly; } set { indoorOnly = value; } }

        #endregion IWifiParameterRestrictions implementation
    }
}
