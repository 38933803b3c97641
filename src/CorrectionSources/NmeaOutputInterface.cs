namespace CorrectionSources
{
    using System;
    using System.Collections.Generic;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Gnss.NMEA;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.NMEAOutput;

    /// <summary>
    /// Configures the receiver's NMEA output through the driver.
    /// </summary>
    internal class NmeaOutputInterface : SsiNmeaOutputBetaBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiNmeaOutputProxy nmeaOutputProxy;

        private readonly ListenerBridgeContainer<NmeaOutputEventArgs, NmeaOutputListener> listenerContainer;

        public NmeaOutputInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.nmeaOutputProxy = ISsiNmeaOutputProxy.getSsiNmeaOutput(interfaceProxy);
            this.listenerContainer = new ListenerBridgeContainer<NmeaOutputEventArgs, NmeaOutputListener>(proxySensor, this.nmeaOutputProxy.addNmeaOutputListener, this.nmeaOutputProxy.removeNmeaOutputListener);
        }

        public override event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent
        {
            add { this.listenerContainer.Add(value); }
            remove { this.listenerContainer.Remove(value); }
        }

        public override IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort()
        {
            this.CheckConnected();
            var ports = new List<NmeaDevicePort>();
            foreach (NmeaDevicePortProxy current in this.nmeaOutputProxy.listSupportedNmeaDevicePorts())
            {
                ports.Add(DevicePortMap.Map.MapValueToKey(current));
            }
            return ports;
        }

        public override void ConfigureNmeaOutput(INmeaOutputSettings outputSettings)
        {
            this.CheckConnected();
            // Only settings made by CreateNmeaOutputSettings carry the driver object to configure.
            var proxySettings = outputSettings as IProxyObjectHolder<INmeaOutputSettingsProxy>;
            if (proxySettings == null)
            {
                throw new ArgumentException("Unknown NMEA output settings", "outputSettings");
            }
            this.nmeaOutputProxy.configureNmeaOutput(proxySettings.ProxyObject);
        }

        public override INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort)
        {
            this.CheckConnected();
            INmeaOutputSettingsProxy settingsProxy = this.nmeaOutputProxy.createNmeaOutputSettings(DevicePortMap.Map.MapKeyToValue(nmeaDevicePort));
            if (nmeaDevicePort == NmeaDevicePort.Serial)
            {
                return new SerialNmeaOutputSettings(settingsProxy);
            }
            return new ProxyNmeaOutputSettings(settingsProxy);
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Pairs each public NMEA device port with the driver's port value, in both directions.
        /// </summary>
        internal class DevicePortMap : MappingTable<DevicePortMap, NmeaDevicePort, NmeaDevicePortProxy>
        {
            protected override void Fill()
            {
                this.Add(NmeaDevicePort.Serial, NmeaDevicePortProxy.NmeaDevicePort_Serial);
                this.Add(NmeaDevicePort.Bluetooth, NmeaDevicePortProxy.NmeaDevicePort_Bluetooth);
            }
        }

        /// <summary>
        /// Queues an NmeaOutputEventArgs for each NMEA output the driver reports.
        /// </summary>
        private class NmeaOutputListener : INmeaOutputListenerProxy, IListenerBridge<NmeaOutputEventArgs>
        {
            public IEventInvokeQueue<NmeaOutputEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<NmeaOutputEventArgs> EventHandler { get; set; }

            public override void onNmeaOutput(NmeaOutputProxy nmeaOuput)
            {
                IEventInvokeQueue<NmeaOutputEventArgs> eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                eventInvokeQueue.Enqueue(new NmeaOutputEventArgs());
            }
        }
    }
}
