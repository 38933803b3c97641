/*
 * Wraps a native antenna proxy as the internal antenna type and keeps its height configuration in
 * step with the driver. The constructor takes the ID, serial number and true antenna height from
 * the proxy, then pulls the current configuration. Reading HeightConfiguration fetches it again
 * each time, while setting it stores the value locally and pushes it to the proxy. Measurement
 * methods cross the boundary through MeasurementMethodMap in both directions.
 */
using System.Collections.Generic;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
    internal class ProxyAntenna : TorvaDor.DriverCommon.Interfaces.Gnss.Antenna.AntennaInternal,
        TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder < IAntennaProxy > 
    {
        /// <summary>
        /// Instantiate an internal antenna.
        /// </summary>
        /// <param name="proxyObject">Pointer to native driver code.</param>
        public ProxyAntenna(IAntennaProxy proxyObject)
            : base(IAntennaInternalProxy.getAntennaInternal(proxyObject).getID(),
                    IAntennaInternalProxy.getAntennaInternal(proxyObject).getSerialNumber(),
                    proxyObject.getTrueAntennaHeight())
        {
            // ProxyObject must be assigned before UpdateFromProxy runs, because that method reads
            // through it.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        #region IProxyObjectHolder implementation

        /// <summary>
        /// Proxy object.
        /// </summary>
        public IAntennaProxy ProxyObject { get; private set; }

        #endregion

        #region AntennaInternal overrides

        /// <summary>
        /// Antenna height and measurement method configuration.
        /// </summary>
        public override AntennaHeightConfiguration HeightConfiguration
        {
            get
            {
                // Because the getter refreshes first, it returns what the driver currently holds
                // rather than a cached copy, at the cost of one driver call per read.
                UpdateFromProxy();
                return base.HeightConfiguration;
            }
            set
            {
                base.HeightConfiguration = value;

                // The base value is stored before this call, so it already holds the new
                // configuration if the proxy call throws.
                ProxyObject.setAntennaHeightConfiguration(
                    new AntennaHeightConfigurationProxy(value.AntennaHeight,
                        MeasurementMethodMap.Map.MapKeyToValue(value.MeasurementMethod)));
            }
        }

        /// <summary>
        /// Gets a list supported measurement methods.
        /// </summary>
        public override IEnumerable<MeasurementMethod> ListSupportedMeasurementMethods()
        {
            // This is an iterator, so the proxy is queried only when the result is enumerated, and
            // again on every enumeration.
            var methods = ProxyObject.listSupportedMeasurementMethods();
            foreach (var method in methods)
                yield return MeasurementMethodMap.Map.MapValueToKey(method);        
        }

        #endregion

        #region Misc

        /// <summary>
        /// Updates internal values from proxy object.
        /// </summary>
        public void UpdateFromProxy()
        {
            var config = ProxyObject.getAntennaHeightConfiguration();
            // Assigning base.HeightConfiguration directly bypasses the overridden setter, so a
            // refresh never writes the value back to the proxy.
            base.HeightConfiguration = new AntennaHeightConfiguration(
                config.getAntennaHeight(), MeasurementMethodMap.Map.MapValueToKey(config.getMeasurementMethod()));
        }

        #endregion
    }
}
