using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of the satellite mask parameter.
    /// </summary>
    internal class SatelliteMaskTrackGpsAdapter : SatelliteMaskParameterTrackGPS,
                                            IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="satelliteMaskParameterProxy"> DLL proxy component object</param>
        public SatelliteMaskTrackGpsAdapter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            ProxyObject = satelliteMaskParameterProxy;
            // Reads the current TrackGPS from the proxy so the managed value starts in agreement
            // with the driver.
            UpdateFromProxy();
        }
        
        /// <summary>
        /// Get proxy SatelliteMaskParameter object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        /// <summary>
        /// Get or set the value of TrackGps
        /// </summary>
        public override bool TrackGPS
        {
            get
            {
                return base.TrackGPS;
            }
            set
            {
                // The managed copy is updated before the write, so if setTrackGPS throws, the
                // managed side already holds the new value while the proxy keeps the old one.
                base.TrackGPS = value;
                SatelliteMaskParameterTrackGPSProxy.setTrackGPS(value);
            }
        }

        /// <summary>
        /// Gets the TrackGPS proxy object.
        /// </summary>
        /// <remarks>
        /// private member to access the proxy object newly created each time by
        /// using <see cref="ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGPS"/>
        /// </remarks>
        private ISatelliteMaskParameterTrackGPSProxy SatelliteMaskParameterTrackGPSProxy
        {
            get
            {
                // A sub-proxy is fetched on every access rather than cached, so each read and
                // write goes to whatever the parent proxy currently returns.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGPS(ProxyObject);
            }
        }

        /// <summary>
        /// Update value of track GPS from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Assigns through base to skip the override, which would write the value straight back
            // to the proxy.
            base.TrackGPS = SatelliteMaskParameterTrackGPSProxy.getTrackGPS();
        }
    }
}
