using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of the adapter class
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackL2cAdapter : SatelliteMaskParameterTrackL2C,
                                                    IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> DLL proxy component object</param>
        public SatelliteMaskTrackL2cAdapter(ISatelliteMaskParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // ProxyObject is assigned first because UpdateFromProxy resolves the L2C sub-proxy
            // from it.
            UpdateFromProxy();
        }
        
        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackL2C object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }
        
        private ISatelliteMaskParameterTrackL2CProxy SatelliteMaskParameterTrackL2CProxy
        {
            get
            {
                // Resolved anew on each access rather than held in a field.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackL2C(ProxyObject);
            }
        }

        /// <summary>
        /// Get or set the value of TrackL2C
        /// </summary>
        public override bool TrackL2C
        {
            set
            {
                // Managed state is written before the proxy; if setTrackL2C fails, the two are
                // left out of step.
                base.TrackL2C = value;
                SatelliteMaskParameterTrackL2CProxy.setTrackL2C(value);
            }
            get
            {
                return base.TrackL2C;
            }
        }

        /// <summary>
        /// Update value of L2C mode from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // The base setter avoids a round trip write to the proxy during loading.
            base.TrackL2C = SatelliteMaskParameterTrackL2CProxy.getTrackL2C();
        }
    }
}
