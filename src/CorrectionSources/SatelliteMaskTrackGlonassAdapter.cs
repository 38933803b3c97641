using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameter Track Glonass which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackGlonassAdapter : SatelliteMaskParameterTrackGlonass,
                                                        IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="satelliteMaskParameterProxy"> - Proxy DLL component object</param>
        public SatelliteMaskTrackGlonassAdapter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            ProxyObject = satelliteMaskParameterProxy;
            // Loads from the driver after ProxyObject is set, since the GLONASS sub-proxy is
            // resolved through it.
            UpdateFromProxy();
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

        public override bool TrackGlonass
        {
            set
            {
                // The managed value changes before the proxy call, so a failure in setTrackGLONASS
                // leaves the two mismatched.
                base.TrackGlonass = value;
                SatelliteMaskParameterTrackGlonassProxy.setTrackGLONASS(value);
            }
            get
            {
                return base.TrackGlonass;
            }
        }

        /// <summary>
        /// Gets the instance of the Satellite Mask Parameter Track GLONASS.
        /// </summary>
        /// <value>
        /// The SatelliteMaskParameterTrackGLONASS.
        /// </value>
        private ISatelliteMaskParameterTrackGLONASSProxy SatelliteMaskParameterTrackGlonassProxy
        {
            get
            {
                // Fetched per access through the generated static accessor; nothing is cached.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGLONASS(ProxyObject);
            }
        }

        /// <summary>
        /// updates from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Uses base to avoid writing the loaded value back through setTrackGLONASS.
            base.TrackGlonass = SatelliteMaskParameterTrackGlonassProxy.getTrackGLONASS();
        }
    }
}
