/*
 * Wraps a driver antenna proxy as an external antenna, keeping the base class's ID, serial number
 * and height configuration as a cache of the proxy's values. Reads of those properties first call
 * UpdateFromProxy to refresh all three from the proxy. Writes store the value locally and then
 * push it to the proxy. Measurement methods cross between proxy and local enums through one
 * mapping table, value-to-key on the way in and key-to-value on the way out.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Antenna;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
    internal class ExternalAntenna : AntennaExternal, IProxyObjectHolder<IAntennaProxy>
    {
        public ExternalAntenna(IAntennaProxy proxyObject)
            : base(proxyObject.getTrueAntennaHeight())
        {
            // ProxyObject must be assigned before UpdateFromProxy, which reads it to fill the
            // cached values.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        #region IProxyObjectHolder implementation

        public IAntennaProxy ProxyObject { get; private set; }

        #endregion

        #region AntennaExternal overrides

        public override int ID
        {
            get
            {
                // Refreshes ID, serial number and height configuration together, so every read
                // queries the proxy for all of them, not only the ID.
                UpdateFromProxy();
                return base.ID;
            }
            set
            {
                base.ID = value;
                IAntennaExternalProxy.getAntennaExternal(ProxyObject).setID(value);
            }
        }

        public override string SerialNumber
        {
            get
            {
                UpdateFromProxy();
                return base.SerialNumber;
            }
            set
            {
                base.SerialNumber = value;
                IAntennaExternalProxy.getAntennaExternal(ProxyObject).setSerialNumber(value);
            }
        }
        public override IEnumerable<MeasurementMethod> ListSupportedMeasurementMethods()
        {
            // This is an iterator, so the proxy is queried only when the result is enumerated, and
            // again on each new enumeration.
            foreach (var method in ProxyObject.listSupportedMeasurementMethods())
            {
                yield return MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(method);
            }
        }
        public override AntennaHeightConfiguration HeightConfiguration
        {
            get
            {
                UpdateFromProxy();
                return base.HeightConfiguration;
            }
            set
            {
                base.HeightConfiguration = value;
                ProxyObject.setAntennaHeightConfiguration(new AntennaHeightConfigurationProxy(value.AntennaHeight, MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapKeyToValue(value.MeasurementMethod)));
            }
        }

        public void UpdateFromProxy()
        {
            var antennaExternal = IAntennaExternalProxy.getAntennaExternal(ProxyObject);
            // Writes go to the base members directly, because assigning through the overridden
            // setters would push each value straight back to the proxy.
            base.ID = antennaExternal.getID();
            base.SerialNumber = antennaExternal.getSerialNumber();
            var config = ProxyObject.getAntennaHeightConfiguration();
            base.HeightConfiguration = new AntennaHeightConfiguration(
                config.getAntennaHeight(), MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(config.getMeasurementMethod()));
        }

        #endregion
    }
}
