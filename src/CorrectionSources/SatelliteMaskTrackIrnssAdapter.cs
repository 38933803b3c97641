/*
 * Mirrors the proxy's IRNSS tracking flag in the base mask parameter and pushes local changes back
 * to the proxy. The constructor stores the parent proxy and then reads the current flag. The
 * setter fetches a fresh IRNSS sub-proxy from the parent on each use. The getter returns only the
 * cached base value, so a change made on the proxy side is seen only after UpdateFromProxy runs.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameterTrackIRNSS(IRNSS) which inherits from
    /// driver interface for window
    /// </summary>
    internal class SatelliteMaskTrackIrnssAdapter : SatelliteMaskParameterTrackIRNSS,
                                                      IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> DLL proxy component object</param>
        public SatelliteMaskTrackIrnssAdapter(ISatelliteMaskParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Depends on ProxyObject already being set, since the sub-proxy lookup passes it in.
            UpdateFromProxy();
        }
        
        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackIRNSS object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        public override bool TrackIRNSS
        {
            set
            {
                // The local value is updated first, so it already holds the new flag even if the
                // proxy call that follows throws.
                base.TrackIRNSS = value;
                SatelliteMaskParameterTrackIRNSSProxy.setTrackIRNSS(value);
            }
            get
            {
                return base.TrackIRNSS;
            }
        }

        private ISatelliteMaskParameterTrackIRNSSProxy SatelliteMaskParameterTrackIRNSSProxy
        {
            get
            {
                // A static accessor on the proxy interface takes the parent object and returns its
                // IRNSS sub-proxy, called anew each time the property is read.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackIRNSS(ProxyObject);
            }
        }

        /// <summary>
        /// Update value of track IRNSS from proxy
        /// </summary>
        public void UpdateFromProxy()
        {
            // Assigns to base rather than to the overridden property, so the value just read is
            // not written straight back to the proxy.
            base.TrackIRNSS = SatelliteMaskParameterTrackIRNSSProxy.getTrackIRNSS();
        }
    }
}
