using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameterTrackL5 which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackL5Adapter : SatelliteMaskParameterTrackL5,
                                                   IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> DLL proxy component object</param>
        public SatelliteMaskTrackL5Adapter(ISatelliteMaskParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Initial sync from the driver; depends on ProxyObject being set on the line before.
            UpdateFromProxy();
        }
        
        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackL5 object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        public override bool TrackL5
        {
            set
            {
                // The managed value is set first; a throwing setTrackL5 leaves it differing from
                // the proxy.
                base.TrackL5 = value;
                SatelliteMaskParameterTrackL5Proxy.setTrackL5(value);
            }
            get
            {
                return base.TrackL5;
            }
        }

        private ISatelliteMaskParameterTrackL5Proxy SatelliteMaskParameterTrackL5Proxy
        {
            get
            {
                // A fresh sub-proxy is fetched on each access.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackL5(ProxyObject);
            }
        }
        
        /// <summary>
        /// Update value of track L5 from proxy
        /// </summary>
        public void UpdateFromProxy()
        {
            // Assigns through base, so loading does not call setTrackL5.
            base.TrackL5 = SatelliteMaskParameterTrackL5Proxy.getTrackL5();
        }
    }
}
