using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameter Track Galileo which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackGalileoAdapter : SatelliteMaskParameterTrackGalileo,
                                                        IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="satelliteMaskParameterProxy"> - Proxy DLL component object</param>
        public SatelliteMaskTrackGalileoAdapter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            ProxyObject = satelliteMaskParameterProxy;
            // Loads TrackGalileo from the driver; this must come after ProxyObject is set or the
            // sub-proxy lookup gets a null parent.
            UpdateFromProxy();
        }

        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackGalileo object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        /// <summary>
        /// Get or set the value of TrackGlileo
        /// </summary>
        public override bool TrackGalileo 
        {
            get
            {
                return base.TrackGalileo;
            }
            set
            {
                // Updating the managed value before the proxy means a failed setTrackGalileo
                // leaves the managed side ahead of the driver.
                base.TrackGalileo = value;
                SatelliteMaskParameterTrackGalileoProxy.setTrackGalileo(value);
            }
        }

        /// <summary>
        /// Gets the TrackGalileo proxy object.
        /// </summary>
        /// <remarks>
        /// private member to access the proxy object newly created each time by
        /// using <see cref="ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGalileo"/>
        /// </remarks>
        private ISatelliteMaskParameterTrackGalileoProxy SatelliteMaskParameterTrackGalileoProxy
        {
            get
            {
                // Looked up fresh on each access, so each set and each update makes its own call
                // into the parent proxy.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGalileo(ProxyObject);
            }
        }
        
        /// <summary>
        /// Update value of track Galileo from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Goes through base to avoid the override, which would write the value just read back
            // to the proxy.
            base.TrackGalileo = SatelliteMaskParameterTrackGalileoProxy.getTrackGalileo();
        }
    }
}
