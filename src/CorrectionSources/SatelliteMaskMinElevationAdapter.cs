using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameterMinElevation which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskMinElevationAdapter : SatelliteMaskParameterMinElevation,
                                                        IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="satelliteMaskParameterProxy"> - Proxy DLL component object</param>
        public SatelliteMaskMinElevationAdapter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
            : base(GetSatelliteMaskParameterMinElevationProxy(satelliteMaskParameterProxy).getMinElevationMinimum(),
                   GetSatelliteMaskParameterMinElevationProxy(satelliteMaskParameterProxy).getMinElevationMaximum())
        {
            ProxyObject = satelliteMaskParameterProxy;
            // Loads the current value only after the limits have been set by the base constructor,
            // so the loaded value can be checked against them.
            UpdateFromProxy();
        }

        /// <summary>
        /// Helper method to encapsulate invocation of the generator-provided static
        /// method to return the appropriate sub-object of the proxy given the
        /// proxy-wrapper object.
        /// </summary>
        /// <param name="satelliteMaskParameterProxy">
        /// The proxy wrapper object that contains the sub-object we are looking for.
        /// </param>
        /// <returns>
        /// The proxy object for min elevation.
        /// </returns>
        private static ISatelliteMaskParameterMinElevationProxy
            GetSatelliteMaskParameterMinElevationProxy(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            // A static method because the constructor initializer cannot use instance members; it
            // returns the sub-proxy from the generated accessor.
            return ISatelliteMaskParameterProxy.getSatelliteMaskParameterMinElevation(satelliteMaskParameterProxy);
        }

        /// <summary>
        /// Gets or sets the minimum elevation;
        /// </summary>
        /// <value>
        /// The  min elevatoin.
        /// </value>
        public override double MinElevation
        {
            get
            {
                return base.MinElevation;
            }
            set
            {
                // The base setter runs first, so any limit check it applies happens before the
                // value reaches the proxy; if it throws, nothing is written.
                base.MinElevation = value;
                GetSatelliteMaskParameterMinElevationProxy(ProxyObject).setMinElevation(value);
            }
        }

        /// <summary>
        /// Gets or sets the proxy object.
        /// </summary>
        /// <value>
        /// The proxy object.
        /// </value>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        /// <summary>
        /// updates from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Written through base to avoid writing the loaded value back to the proxy.
            base.MinElevation = GetSatelliteMaskParameterMinElevationProxy(ProxyObject).getMinElevation();
        }
    }
}
