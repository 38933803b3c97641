/*
 * Keeps a local copy of NMEA output settings (the device port and the rate of each sentence type)
 * in step with a proxy object. Reading a property returns the cached base value. Writing a
 * property stores it in the base and then sends the mapped proxy enum to the proxy.
 * UpdateFromProxy copies the proxy's current values back into the base, and the nested
 * OutputRateMap translates rates between the two enum types in both directions.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Getters never query the proxy, so changes made on the proxy side show up only after
    /// UpdateFromProxy is called again.
    /// </summary>
    internal class ProxyNmeaOutputSettings : TorvaDor.DriverCommon.Interfaces.Gnss.NMEA.OutputSettings, IProxyObjectHolder<INmeaOutputSettingsProxy>
    {
        /// <summary>
        /// The base constructor needs a device port before ProxyObject is assigned, so the port is
        /// read straight from the constructor argument and mapped from the proxy value to the
        /// interface key.
        /// </summary>
        public ProxyNmeaOutputSettings(INmeaOutputSettingsProxy proxyObject)
            : base(MappingTable<NmeaOutputInterface.DevicePortMap, TorvaDor.Interfaces.Gnss.NMEAOutput.NmeaDevicePort, NmeaDevicePortProxy>.Map.MapValueToKey(proxyObject.getDevicePort()))
        {
            // ProxyObject must be set before UpdateFromProxy runs, since that method and any
            // override of it read through this property.
            ProxyObject = proxyObject;
            // UpdateFromProxy is virtual, so a derived override runs here even though the derived
            // constructor body has not executed yet.
            UpdateFromProxy();
        }

        /// <summary>
        /// Device ports use the MappingTable specialised by NmeaOutputInterface.DevicePortMap
        /// rather than a nested table.
        /// </summary>
        public override TorvaDor.Interfaces.Gnss.NMEAOutput.NmeaDevicePort DevicePort
        {
            get
            {
                return base.DevicePort;
            }
            set
            {
                // The cache is written before the proxy call, so if the proxy call throws, the
                // cached value already differs from the proxy's.
                base.DevicePort = value;
                ProxyObject.setDevicePort(MappingTable<NmeaOutputInterface.DevicePortMap, TorvaDor.Interfaces.Gnss.NMEAOutput.NmeaDevicePort, NmeaDevicePortProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Each rate property below follows the same pattern: the getter returns the cached base
        /// value, and the setter caches the value, translates it with OutputRateMap.MapKeyToValue
        /// and then calls the matching proxy setter.
        /// </summary>
        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GGAOutputRate
        {
            get
            {
                return base.GGAOutputRate;
            }

            set
            {
                base.GGAOutputRate = value;
                // For example, setting OutputRate.FiveHz sends OutputRateProxy.OutputRate_FiveHz
                // to the proxy, as paired in OutputRateMap.Fill.
                ProxyObject.setGGAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GSTOutputRate
        {
            get
            {
                return base.GSTOutputRate;
            }

            set
            {
                base.GSTOutputRate = value;
                ProxyObject.setGSTOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GSVOutputRate
        {
            get
            {
                return base.GSVOutputRate;
            }

            set
            {
                base.GSVOutputRate = value;
                ProxyObject.setGSVOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate RMCOutputRate
        {
            get
            {
                return base.RMCOutputRate;
            }

            set
            {
                base.RMCOutputRate = value;
                ProxyObject.setRMCOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GGKOutputRate
        {
            get
            {
                return base.GGKOutputRate;
            }

            set
            {
                base.GGKOutputRate = value;
                ProxyObject.setGGKOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate VTGOutputRate
        {
            get
            {
                return base.VTGOutputRate;
            }

            set
            {
                base.VTGOutputRate = value;
                ProxyObject.setVTGOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate ZDAOutputRate
        {
            get
            {
                return base.ZDAOutputRate;
            }

            set
            {
                base.ZDAOutputRate = value;
                ProxyObject.setZDAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GLLOutputRate
        {
            get
            {
                return base.GLLOutputRate;
            }

            set
            {
                base.GLLOutputRate = value;
                ProxyObject.setGLLOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GNSOutputRate
        {
            get
            {
                return base.GNSOutputRate;
            }

            set
            {
                base.GNSOutputRate = value;
                ProxyObject.setGNSOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// This is the last of the per-sentence rates; a new sentence type needs a property like
        /// this plus a matching line in UpdateFromProxy.
        /// </summary>
        public override TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate GSAOutputRate
        {
            get
            {
                return base.GSAOutputRate;
            }

            set
            {
                base.GSAOutputRate = value;
                ProxyObject.setGSAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Assigned only in this class's constructor; the private setter stops derived classes and
        /// callers from replacing it.
        /// </summary>
        public INmeaOutputSettingsProxy ProxyObject { get; private set; }

        /// <summary>
        /// Assigns through base rather than through this class's overridden setters, so refreshing
        /// the cache does not write the values back to the proxy.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
            // Each line reads one proxy getter and maps the proxy enum back to the interface enum
            // with MapValueToKey.
            base.DevicePort = MappingTable<NmeaOutputInterface.DevicePortMap, TorvaDor.Interfaces.Gnss.NMEAOutput.NmeaDevicePort, NmeaDevicePortProxy>.Map.MapValueToKey(ProxyObject.getDevicePort());
            base.GGAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGGAOutputRate());
            base.GSTOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSTOutputRate());
            base.GSVOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSVOutputRate());
            base.RMCOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getRMCOutputRate());
            base.GGKOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGGKOutputRate());
            base.VTGOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getVTGOutputRate());
            base.ZDAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getZDAOutputRate());
            base.GLLOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGLLOutputRate());
            base.GNSOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGNSOutputRate());
            base.GSAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSAOutputRate());
        }

        /// <summary>
        /// Pairs each interface OutputRate with the proxy OutputRate of the same name, fourteen
        /// pairs in all. The pairs are used key-to-value when writing and value-to-key when
        /// reading.
        /// </summary>
        private class OutputRateMap : MappingTable<OutputRateMap, TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate, OutputRateProxy>
        {
            protected override void Fill()
            {
                // A rate added to either enum needs its pair added here so that both directions of
                // mapping cover it.
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.Off, OutputRateProxy.OutputRate_Off);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TwentyHz, OutputRateProxy.OutputRate_TwentyHz);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TenHz, OutputRateProxy.OutputRate_TenHz);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.FiveHz, OutputRateProxy.OutputRate_FiveHz);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TwoHz, OutputRateProxy.OutputRate_TwoHz);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.OneHz, OutputRateProxy.OutputRate_OneHz);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TwoSeconds, OutputRateProxy.OutputRate_TwoSeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.FiveSeconds, OutputRateProxy.OutputRate_FiveSeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TenSeconds, OutputRateProxy.OutputRate_TenSeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.FifteenSeconds, OutputRateProxy.OutputRate_FifteenSeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.ThirtySeconds, OutputRateProxy.OutputRate_ThirtySeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.SixtySeconds, OutputRateProxy.OutputRate_SixtySeconds);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.FiveMinutes, OutputRateProxy.OutputRate_FiveMinutes);
                Add(TorvaDor.Interfaces.Gnss.NMEAOutput.OutputRate.TenMinutes, OutputRateProxy.OutputRate_TenMinutes);
            }
        }
    }
}
