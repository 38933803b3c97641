using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Windows implementation of SatelliteMaskParameter Track BeiDou which inherits from
    /// driver interface for window.
    /// </summary>
    internal class SatelliteMaskTrackBeiDouAdapter : SatelliteMaskParameterTrackBeiDou,
                                                        IProxyObjectHolder<ISatelliteMaskParameterProxy>
    {
        private ISatelliteMaskParameterProxy _iSatelliteMaskParameterProxy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="satelliteMaskParameterProxy"> DLL proxy component object</param>
        public SatelliteMaskTrackBeiDouAdapter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            ProxyObject = satelliteMaskParameterProxy;
            // Relies on ProxyObject being assigned on the line before, since the sub-proxy getter
            // dereferences it.
            UpdateFromProxy();
        }
       
        public override bool TrackBeiDou
        {
            set
            {
                // Managed first, then proxy; an exception from setTrackBeiDou leaves the managed
                // value already changed.
                base.TrackBeiDou = value;
                SatelliteMaskParameterTrackBeiDouProxy.setTrackBeiDou(value);
            }
            get
            {
                return base.TrackBeiDou;
            }
        }

        /// <summary>
        /// Gets the TrackBeiDou proxy object.
        /// </summary>
        /// <remarks>
        /// private member to access the proxy object newly created each time by
        /// using <see cref="ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackBeiDou"/>
        /// </remarks>
        private ISatelliteMaskParameterTrackBeiDouProxy SatelliteMaskParameterTrackBeiDouProxy
        {
            get
            {
                // Resolved on every get; callers should not expect the same instance twice.
                return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackBeiDou(ProxyObject);
            }
        }

        /// <summary>
        /// Get proxy SatelliteMaskParameterTrackBeiDou object.
        /// </summary>
        public ISatelliteMaskParameterProxy ProxyObject
        {
            get { return _iSatelliteMaskParameterProxy; }
            private set { _iSatelliteMaskParameterProxy = value; }
        }

        /// <summary>
        /// Update value of track Bei Dou from proxy
        /// </summary>
        public void UpdateFromProxy()
        {
            // Using base skips the override's proxy write, so refreshing never sends the value
            // back to the driver.
            base.TrackBeiDou = SatelliteMaskParameterTrackBeiDouProxy.getTrackBeiDou();
        }
    }
}
