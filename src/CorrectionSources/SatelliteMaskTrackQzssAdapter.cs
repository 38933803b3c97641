using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameter Track QZSS which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackQzssAdapter : SatelliteMaskParameterTrackQZSS, 
                                                     IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> DLL proxy component object</param>
        public SatelliteMaskTrackQzssAdapter(ISatelliteMaskParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // ProxyObject must already be set because TrackQzssProxy resolves through it.
            UpdateFromProxy();
        }

        public override bool TrackQZSS
        {
            set
            {
                base.TrackQZSS = value;
                // Managed state is set first; an exception from setTrackQZSS leaves the managed
                // value ahead of the driver.
                TrackQzssProxy.setTrackQZSS(value);
            }
            get
            {
                return base.TrackQZSS;
            }
        }
        
        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackQZSS object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }
        public ISatelliteMaskParameterTrackQZSSProxy TrackQzssProxy
        {
            get
            {
                // Unlike the other adapters, this sub-proxy accessor is public; each get performs
                // a new lookup.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackQZSS(ProxyObject);
            }
        }
        
        /// <summary>
        /// Update value of track QZSS from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Written through base so that loading does not push the value back to the proxy.
            base.TrackQZSS = TrackQzssProxy.getTrackQZSS();
        }
    }
}
