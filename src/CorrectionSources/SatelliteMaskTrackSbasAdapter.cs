using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameter Track SBAS which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackSbasAdapter : SatelliteMaskParameterTrackSBAS,
                                                     IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> - Proxy DLL component object</param>
        public SatelliteMaskTrackSbasAdapter(ISatelliteMaskParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Initial load from the proxy; this needs ProxyObject to be set already.
            UpdateFromProxy();
        }

        /// <summary>
        /// Get proxy ProxyObject object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        public override bool TrackSBAS
        {
            set
            {
                // The managed value is set before the proxy write, so a failed setTrackSBAS leaves
                // the two sides different.
                base.TrackSBAS = value;
                SatelliteMaskParameterTrackSBASProxy.setTrackSBAS(value);
            }
            get
            {
                return base.TrackSBAS;
            }
        }

        private ISatelliteMaskParameterTrackSBASProxy SatelliteMaskParameterTrackSBASProxy
        {
            get
            {
                // A new sub-proxy lookup is made on each access.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackSBAS(ProxyObject);
            }
        }

        /// <summary>
        /// Update value of track SBAS from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Assigns through base so loading does not echo the value back to the proxy.
            base.TrackSBAS = SatelliteMaskParameterTrackSBASProxy.getTrackSBAS();
        }
    }
}
