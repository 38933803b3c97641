/*
 * Wraps a satellite proxy object and copies its readings into the base Satellite properties. The
 * constructor stores the proxy and then takes one snapshot of its values. After that, the
 * properties change only when UpdateFromProxy is called again, so they hold copies rather than
 * live values. Elevation and azimuth are scaled by π/180, and the proxy's satellite type is
 * translated back to the interface enum through the nested lookup table.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    using SatelliteType = TorvaDor.Interfaces.Gnss.Satellites.SatelliteType;

    /// <summary>
    /// Windows implementation of the Satellite inherits from
    /// driver interface for windows.
    /// </summary>
    internal class SatelliteAdapter: TorvaDor.DriverCommon.Interfaces.Gnss.Satellites.Satellite,
                IProxyObjectHolder<ISatelliteProxy>
    {
        /// <summary>
        /// Backing field for ProxyObject, assigned only through the private setter in the
        /// constructor.
        /// </summary>
        private ISatelliteProxy _iSatelliteProxy;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyObject"> - Proxy DLL component object</param>
        public SatelliteAdapter(ISatelliteProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Must run after ProxyObject is assigned, because every read in UpdateFromProxy goes
            // through it.
            UpdateFromProxy();
        }

        /// <summary>
        /// Get proxy Satellite object.
        /// </summary>
        public ISatelliteProxy ProxyObject
        {
            get { return _iSatelliteProxy; }
            private set { _iSatelliteProxy = value; }
        }

        /// <summary>
        /// Update satellite info from proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            Enabled = ProxyObject.getEnabled();
            // Divides by 180 and then multiplies by π, the degrees-to-radians factor; azimuth
            // below uses the same formula.
            Elevation = ProxyObject.getElevation() / 180 * Math.PI;
            Azimuth = ProxyObject.getAzimuth() / 180 * Math.PI;
            SNR1 = ProxyObject.getSNR1();
            SNR2 = ProxyObject.getSNR2();
            SNR2C = ProxyObject.getSNR2C();
            SNR5 = ProxyObject.getSNR5();
            Number = ProxyObject.getNumber();
            Used = ProxyObject.getUsed();
            // Does a reverse lookup from the proxy's type value to the interface enum key, using
            // the pairs registered in Fill.
            SatelliteType = SatelliteTypeMap.Map.MapValueToKey(
                ProxyObject.getSatelliteType());
            SatelliteTypeChar = ProxyObject.getSatelliteTypeChar();
        }

        /// <summary>
        /// Contains mapping between SatelliteType and SatelliteTypeProxy.
        /// </summary>
        internal class SatelliteTypeMap :
            MappingTable<SatelliteTypeMap, SatelliteType, SatelliteTypeProxy>
        {
            /// <summary>
            /// Fills the mapping table.
            /// </summary>
            protected override void Fill()
            {
                // Each Add pairs one interface type with its proxy counterpart, and the table
                // holds these eight pairs.
                Add(SatelliteType.GPS,      SatelliteTypeProxy.GPS);
                Add(SatelliteType.GLONASS,  SatelliteTypeProxy.GLONASS);
                Add(SatelliteType.SBAS ,    SatelliteTypeProxy.SBAS);
                Add(SatelliteType.OMNISTAR, SatelliteTypeProxy.OMNISTAR);
                Add(SatelliteType.GALILEO,  SatelliteTypeProxy.GALILEO);
                Add(SatelliteType.BEI_DOU,  SatelliteTypeProxy.BEIDOU);
                Add(SatelliteType.QZSS,     SatelliteTypeProxy.QZSS);
                Add(SatelliteType.IRNSS,    SatelliteTypeProxy.IRNSS);
            }
        }
    }
}
