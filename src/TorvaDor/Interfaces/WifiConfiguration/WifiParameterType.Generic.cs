namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A WLAN parameter kind that also names the parameter interface created for it.
    /// </summary>
    public class WifiParameterType<TWifiParameter> : WifiParameterType where TWifiParameter : IWifiParameter
    {
        /// <summary>
        /// Initializes a new instance of the WifiParameterType class.
        /// </summary>
        /// <param name="name">The name of the parameter kind.</param>
        public WifiParameterType(string name)
            : base(name)
        {
        }
    }
}
