/*
 * Adapts a sensor object supplied by a driver proxy to the SensorBase contract. Each call converts
 * public enums to their proxy equivalents through one-to-one mapping tables, calls the sensor
 * proxy, and converts results back. Connecting, disconnecting and interface lookup share two
 * locks: _connectLock serialises connect and disconnect, and the _interfaceDictionary lock guards
 * a per-connection cache of interface adapters. That cache is cleared on every Connect,
 * CancelConnect and Disconnect, so adapters never outlive the connection that created them.
 * Connection-state callbacks from the proxy reach .NET event handlers through a nested listener
 * bridge that queues the mapped event arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Bridge.Features.OptionCode;
using TorvaDor.DriverProxy.Common.Bridge.Features.SensorProperties;
using TorvaDor.DriverProxy.Common.Bridge.Features.Subscriptions;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.OptionCode;
using TorvaDor.Interfaces.SensorName;
using TorvaDor.Interfaces.SensorProperties;
using TorvaDor.Interfaces.Subscriptions;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Derived classes supply only the driver; the sensor proxy is created in the constructor and
    /// released in Dispose.
    /// </summary>
    public abstract class ProxySensor : SensorBase
    {
        /// <summary>
        /// Keeps the driver that created the sensor proxy, because Dispose must hand the proxy back
        /// to that same driver.
        /// </summary>
        private readonly IDriverProxy _driverProxy;
        /// <summary>
        /// Set to null by Dispose, which is why the listener add and remove wrappers check it
        /// before use.
        /// </summary>
        protected ISensorProxy _sensorProxy;
        /// <summary>
        /// Holds the converted settings from the most recent Connect call, kept for as long as this
        /// sensor lives.
        /// </summary>
        private ConnectionSettingsProxy _connectionSettingsProxy;
        /// <summary>
        /// Defaults to the shared interface-type table; only the two-argument constructor replaces
        /// it. ListSupportedInterfaceTypes is the only member here that reads it.
        /// </summary>
        private readonly InterfaceTypeMap _interfaceTypeMap = MappingTable<InterfaceTypeMap, InterfaceType, SsiInterfaceTypeProxy>.Map;
        /// <summary>
        /// Registers connection-state listeners with the sensor proxy through the add and remove
        /// delegates given in the constructor.
        /// </summary>
        private readonly ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener> _connectionStateListeners;
        //Connect lock object
        private readonly Object _connectLock = new Object();
        /// <summary>
        /// Named after the driver's license name and exposed to the base class through the Logger
        /// override.
        /// </summary>
        private readonly Logger _logger;
        private string _brimetoId;
        /// <summary>
        /// Cache of created interface adapters keyed by the requested interface type. An entry can
        /// hold null for a type that passed IsSupported but has no adapter branch in GetInterface.
        /// Every access locks the dictionary itself.
        /// </summary>
        protected readonly Dictionary<Type, ISsiInterface> _interfaceDictionary = new Dictionary<Type, ISsiInterface>();

        /// <summary>
        /// Creates a fresh sensor proxy from the driver, so each ProxySensor owns exactly one
        /// proxy. The listener container receives the proxy's own add and remove methods, bound to
        /// the proxy instance that exists at construction time.
        /// </summary>
        protected ProxySensor(IDriverProxy driverProxy)
        {
            this._driverProxy = driverProxy;
            this._sensorProxy = this._driverProxy.createSensor();
            this._logger = new Logger(driverProxy.getDriverInformation().getLicenseName());
            this._connectionStateListeners = new ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener>(this, this._sensorProxy.addConnectionStateChangedListener, this._sensorProxy.removeConnectionStateChangedListener);
        }

        /// <summary>
        /// Lets base-class logging write through the logger named after this driver's license.
        /// </summary>
        protected override Logger Logger => _logger;

        /// <summary>
        /// Same setup as the other constructor, but with a caller-supplied interface-type map. The
        /// listener container gets the private wrappers, which re-read _sensorProxy on each call
        /// and do nothing once Dispose has cleared it.
        /// </summary>
        protected ProxySensor(IDriverProxy driverProxy, InterfaceTypeMap interfaceTypeMap)
        {
            this._driverProxy = driverProxy;
            this._sensorProxy = this._driverProxy.createSensor();
            _logger = new Logger(driverProxy.getDriverInformation().getLicenseName());
            _interfaceTypeMap = interfaceTypeMap;
            _connectionStateListeners = new ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener>(this, AddConnectionStateListener, RemoveConnectionStateListener);
        }

        /// <summary>
        /// Sealed so derived sensors cannot bypass the listener bridge that turns proxy callbacks
        /// into .NET events.
        /// </summary>
        public sealed override event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged
        {
            add
            {
                _connectionStateListeners.Add(value);
                // After a handler is added, the container's listener is told about this sensor so
                // its event arguments name this sensor as their source. Without this step the
                // listener would build events with a null sensor.
                _connectionStateListeners.GetListener().SetSensor(this);
            }
            remove
            {
                _connectionStateListeners.Remove(value);
            }
        }


        /// <summary>
        /// Asks the proxy on every read and maps the result, so the value is never cached and
        /// always reflects the proxy's current state.
        /// </summary>
        public override ConnectionState ConnectionState => MappingTable<Adapters.ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapProxyToState(_sensorProxy.getConnectionState());
        
        /// <summary>
        /// Iterator method: nothing runs until enumeration, and each mode the proxy lists goes
        /// through MapValueToKey. There is no HasKeyForValue filter here, unlike the other list
        /// methods.
        /// </summary>
        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {

            foreach (DisconnectModeProxy disconnectModeproxy in this._sensorProxy.listSupportedDisconnectModes())
            {
                DisconnectMode mode = MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>.Map.MapValueToKey(disconnectModeproxy);
                yield return mode;
            }
        }

        /// <summary>
        /// Because this is an iterator, both ArgumentException checks run only when enumeration
        /// starts, not when the method is called.
        /// </summary>
        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            // The first check rejects a public connection type that has no proxy counterpart in
            // ConnectionTypeMap.
            if (!MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.HasValueForKey(connectionType))
            {
                throw new ArgumentException("Unsupported Connection Type");
            }
            ConnectionTypeProxy connectionTypeProxy = MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapKeyToValue(connectionType);
            // The second check rejects a type the mapping knows but this particular sensor does
            // not list. For example, CT_WIFI maps fine yet is still refused by a sensor that only
            // offers CT_USB.
            if (!this._sensorProxy.listSupportedConnectionTypes().Contains(connectionTypeProxy))
            {
                throw new ArgumentException("Unsupported Connection Type");
            }
            ConnectionParameterTypeVector vector = this._sensorProxy.listSupportedConnectionParameterTypes(connectionTypeProxy);
            foreach (ConnectionParameterTypeProxy connectionParameterTypeProxy in vector)
            {
                // Proxy parameter types without a public counterpart are skipped silently rather
                // than raising an error.
                if (MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.HasKeyForValue(connectionParameterTypeProxy))
                {
                    ConnectionParameterType type = MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapValueToKey(connectionParameterTypeProxy);
                    yield return type;
                }
            }

        }

        /// <summary>
        /// Get The interface from the Driver. 
        /// Checks if an instance of the interface already exists and returns the existing instance.
        /// Otherwise creates a new instance and adds it to the instance dictionary.
        /// </summary>
        /// <typeparam name="T">
        /// The type of ssi interface to be returned.
        /// </typeparam>
        /// <returns>
        ///The SSI interface, if supported, otherwise returns default (null).
        /// </returns>
        public override T GetInterface<T>()
        {
            // Requires an active connection because each adapter wraps an interface object fetched
            // from the connected proxy.
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Unsupported types return default (null) and are not cached, so IsSupported is asked
            // again on every later call.
            if (!IsSupported<T>())
            {
                return default(T);
            }
            // The lock makes check-then-add atomic, so two threads requesting the same T get one
            // shared adapter instead of racing to add the key twice.
            lock (_interfaceDictionary)
            {
                // On a cache miss, exactly one branch matching T builds an adapter around the
                // proxy interface of the corresponding SsiInterfaceTypeProxy and stores it under
                // typeof(T). Example: the first GetInterface<ISsiCalibration>() creates an
                // SsiCalibration and caches it; a second call before any disconnect returns that
                // same instance from the last line.
                if (!_interfaceDictionary.ContainsKey(typeof(T)))
                {
                    if (typeof(T) == typeof(ISsiSensorProperties))
                    {
                        SsiSensorProperties ssiSensorProperties = new SsiSensorProperties(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiSensorProperties));
                        _interfaceDictionary.Add(typeof(ISsiSensorProperties), ssiSensorProperties);
                        return (T)(object)ssiSensorProperties;
                    }
                    else if (typeof(T) == typeof(ISsiSensorName))
                    {
                        Adapters.SsiSensorName sensorName = new Adapters.SsiSensorName(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiSensorName));
                        _interfaceDictionary.Add(typeof(ISsiSensorName), sensorName);
                        return (T)(object)sensorName;
                    }
                    else if (typeof(T) == typeof(Interfaces.Power.ISsiPower))
                    {
                        Adapters.SsiPower ssiPower = new Adapters.SsiPower(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiPower));
                        _interfaceDictionary.Add(typeof(Interfaces.Power.ISsiPower), ssiPower);
                        return (T)(object)ssiPower;
                    }
                    else if (typeof(T) == typeof(ISsiCalibration))
                    {
                        SsiCalibration calibration = new SsiCalibration(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiCalibration));
                        _interfaceDictionary.Add(typeof(ISsiCalibration), calibration);
                        return (T)(object)calibration;
                    }
                    else if (typeof(T) == typeof(ISsiOptionCode))
                    {
                        SsiOptionCode optionCode = new SsiOptionCode(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiOptionCode));
                        _interfaceDictionary.Add(typeof(ISsiOptionCode), optionCode);
                        return (T)(object)optionCode;
                    }
                    else if (typeof(T) == typeof(ISsiSubscriptions))
                    {
                        SsiSubscriptions subscriptions = new SsiSubscriptions(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiSubscriptions));
                        _interfaceDictionary.Add(typeof(ISsiSubscriptions), subscriptions);
                        return (T)(object)subscriptions;
                    }
                    else if (typeof(T) == typeof(Interfaces.Diagnostics.ISsiDiagnostics))
                    {
                        Adapters.DiagnosticsAdapter diagnostics = new Adapters.DiagnosticsAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiDiagnostics));
                        _interfaceDictionary.Add(typeof(Interfaces.Diagnostics.ISsiDiagnostics), diagnostics);
                        return (T)(object)diagnostics;
                    }
                    else if (typeof(T) == typeof(Interfaces.FirmwareUpdate.ISsiFirmwareUpdateBeta))
                    {
                        Adapters.FirmwareUpdateAdapter firmwareUpdate = new Adapters.FirmwareUpdateAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiFirmwareUpdate));
                        _interfaceDictionary.Add(typeof(Interfaces.FirmwareUpdate.ISsiFirmwareUpdateBeta), firmwareUpdate);
                        return (T)(object)firmwareUpdate;
                    }
                    else if (typeof(T) == typeof(Interfaces.Authentication.ISsiAuthentication))
                    {
                        Adapters.SsiAuthenticationAdapter ssiAuthentication = new Adapters.SsiAuthenticationAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiAuthentication));
                        _interfaceDictionary.Add(typeof(Interfaces.Authentication.ISsiAuthentication), ssiAuthentication);
                        return (T)(object)ssiAuthentication;
                    }
                    else if (typeof(T) == typeof(Interfaces.StartupConfiguration.ISsiStartupConfiguration))
                    {
                        Adapters.SsiStartupConfiguration startUpConfiguration = new Adapters.SsiStartupConfiguration(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiStartupConfiguration));
                        _interfaceDictionary.Add(typeof(Interfaces.StartupConfiguration.ISsiStartupConfiguration), startUpConfiguration);
                        return (T)(object)startUpConfiguration;
                    }
                    else if (typeof(T) == typeof(Interfaces.WifiConfiguration.ISsiWifiConfiguration))
                    {
                        Adapters.WifiConfigurator wifiConfiguration = new Adapters.WifiConfigurator(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiWifiConfiguration));
                        _interfaceDictionary.Add(typeof(Interfaces.WifiConfiguration.ISsiWifiConfiguration), wifiConfiguration);
                        return (T)(object)wifiConfiguration;
                    }
                    else if (typeof(T) == typeof(Interfaces.InstrumentAccuracies.ISsiInstrumentAccuracies))
                    {
                        Adapters.InstrumentAccuraciesAdapter instrumentAccuraciesInterface = new Adapters.InstrumentAccuraciesAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiInstrumentAccuracies));
                        _interfaceDictionary.Add(typeof(Interfaces.InstrumentAccuracies.ISsiInstrumentAccuracies), instrumentAccuraciesInterface);
                        return (T)(object)instrumentAccuraciesInterface;
                    }
                        else if (typeof(T) == typeof(Interfaces.ObservationSettings.ISsiObservationSettings))
                    {
                        Adapters.SensorObservationSettings observationSettingsInterface = new Adapters.SensorObservationSettings(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IT_SsiObservationSettings));
                        _interfaceDictionary.Add(typeof(Interfaces.ObservationSettings.ISsiObservationSettings), observationSettingsInterface);
                        return (T)(object)observationSettingsInterface;
                    }
                    else
                    {
                        // A type that passed IsSupported but has no adapter branch is cached as
                        // null, so later calls return default(T) from the cache without walking
                        // the branches again.
                        _interfaceDictionary.Add(typeof(T), null);
                        return default(T);
                    }
                }
                // The double cast through object is needed because the dictionary stores
                // ISsiInterface while the caller asked for T.
                return (T)(object)_interfaceDictionary[typeof(T)];
            }
        }

        /// <summary>
        /// This is an iterator, so the NotConnectedException is raised only when enumeration
        /// starts, and the connection state is read at that moment rather than at the call.
        /// </summary>
        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            foreach (SsiInterfaceTypeProxy ssiInterfaceTypeProxy in this._sensorProxy.listSupportedInterfaces())
            {
                // Proxy interface types missing from the active map are left out, so the result
                // can be shorter than the proxy's own list.
                if (!_interfaceTypeMap.HasKeyForValue(ssiInterfaceTypeProxy))
                {
                    continue;
                }
                InterfaceType interfaceType = _interfaceTypeMap.MapValueToKey(ssiInterfaceTypeProxy);
                yield return interfaceType;
            }
        }

        /// <summary>
        /// Only the managed path releases the proxy: it is returned to the driver that created it
        /// and then dropped so it cannot be used after destruction.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _driverProxy.destroySensor(_sensorProxy);
                _sensorProxy = null;
            }
        }

        /// <summary>
        /// Lists only the connection types that have a public mapping; unmapped proxy types are
        /// skipped instead of raising an error.
        /// </summary>
        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            foreach (ConnectionTypeProxy vector in _sensorProxy.listSupportedConnectionTypes())
            {
                if (!MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.HasKeyForValue(vector))
                {
                    continue;
                }
                ConnectionType connectionType = MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapValueToKey(vector);
                yield return connectionType;
            }
        }

        /// <summary>
        /// Validates the public type before asking the proxy to create the parameter, so an
        /// unmapped type raises ArgumentException naming the parameter.
        /// </summary>
        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            if (!MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.HasValueForKey(connectionParameterType))
            {
                throw new ArgumentException("Unsupported Connection Parameter type", "connectionParameterType");
            }
            ConnectionParameterTypeProxy type = MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapKeyToValue(connectionParameterType);
            // The proxy-created object is wrapped in a typed adapter that Connect can later unwrap
            // again.
            return ProxySensor.WrapConnectionParameter(this._sensorProxy.createConnectionParameter(type));
        }

        /// <summary>
        /// Chooses the adapter from the type the proxy object reports about itself.
        /// ConnectionParameterTypeMap has ten entries, and each has its own case here, so the
        /// default branch is reached only if the proxy reports a type outside that table.
        /// </summary>
        private static IConnectionParameter WrapConnectionParameter(IConnectionParameterProxy connectionParameterProxy)
        {
            ConnectionParameterTypeProxy connectionParameterTypeProxy = connectionParameterProxy.getConnectionParameterType();
            ConnectionParameterType connectionParameterType = MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapValueToKey(connectionParameterTypeProxy);
            switch (connectionParameterType)
            {
                case ConnectionParameterType.CPT_DiagnosticSettings:
                    return new Adapters.DiagnosticConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_PinSettings:
                    return new Adapters.PinConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_PukSettings:
                    return new Adapters.PukConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_RadioSettings:
                    return new Adapters.RadioConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_SerialNumberSettings:
                    return new Adapters.SerialNumberConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_SerialSettings:
                    return new Adapters.SerialConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_TCPIPSettings:
                    return new Adapters.IpConnectionParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_USBSettings:
                    return new Adapters.UsbConnectionParameterAdapter(connectionParameterProxy);
                case ConnectionParameterType.CPT_WifiSettings:
                    return new Adapters.WifiConnectionParameterAdapter(connectionParameterProxy);
                case ConnectionParameterType.CPT_BluetoothSettings:
                    return new Adapters.BluetoothConnectionParameter(connectionParameterProxy);
                default:
                    throw new ArgumentException("connectionParameterProxy is not supported");
            }
        }

        /// <summary>
        /// _connectLock stops Connect and either Disconnect overload from interleaving. The
        /// dictionary lock is taken inside it, the same order Disconnect uses.
        /// </summary>
        public override void Connect(ConnectionSettings connectionSettings)
        {
            lock (_connectLock)
            {
                lock (_interfaceDictionary)
                {
                    //To ensure null value is not returned incase updateFirmware interface is instantiated before connect is called (during mon/rem reconnect).
                    this._interfaceDictionary.Clear();
                }
                // Conversion runs before the proxy call, so null settings or a foreign parameter
                // object throw before any connection attempt is made.
                this._connectionSettingsProxy = ToConnectionSettingsProxy(connectionSettings);
                this._sensorProxy.connect(this._connectionSettingsProxy);
                // Recorded only after the proxy's connect returns; if connect throws, the settings
                // from the previous connection stay in place.
                base.ConnectionSettings = connectionSettings;
            }
        }

        /// <summary>
        /// Turns public settings into the proxy form: the connection type is mapped, and each
        /// parameter is unwrapped back to the proxy object it holds.
        /// </summary>
        private static ConnectionSettingsProxy ToConnectionSettingsProxy(ConnectionSettings connectionSettings)
        {
            if (connectionSettings == null)
            {
                throw new ArgumentNullException("connectionSettings");
            }
            IEnumerable<IConnectionParameter> iConnectionParameters = connectionSettings.ConnectionParameters;
            ConnectionTypeProxy connectionType = MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapKeyToValue(connectionSettings.ConnectionType);
            IConnectionParameterVector vector = new IConnectionParameterVector();
            foreach (IConnectionParameter connectionParameter in iConnectionParameters)
            {
                // Only parameters that hold a proxy object can be passed through, such as the
                // adapters from CreateConnectionParameter; any other IConnectionParameter
                // implementation raises ArgumentException.
                if (connectionParameter is IProxyObjectHolder<IConnectionParameterProxy> holder)
                {
                    vector.Add(holder.ProxyObject);
                }
                else
                {
                    throw new ArgumentException("Unknown Connection Parameter Subclass");
                }
            }
            // Chooses the constructor by parameter count. Zero parameters use the type-only
            // constructor; for example, two unwrapped parameters give a vector of Count 2 and use
            // the two-argument form.
            return vector.Count <= 0 ? new ConnectionSettingsProxy(connectionType) : new ConnectionSettingsProxy(connectionType, vector);
        }

        /// <summary>
        /// Does not take _connectLock, so a cancel can reach the proxy while another thread is
        /// still inside Connect's lock. It still clears the adapter cache under the dictionary lock
        /// first.
        /// </summary>
        public override void CancelConnect()
        {
            lock (_interfaceDictionary)
            {
                //To ensure null value is not returned incase updateFirmware interface is instantiated before connect is called (during mon/rem reconnect).
                this._interfaceDictionary.Clear();
            }
            this._sensorProxy.cancelConnect();
        }

        /// <summary>
        /// The cache is cleared before the proxy disconnects, so a GetInterface racing with this
        /// call either sees the cleared cache or fails the connection check, and never gets an
        /// adapter from the old connection.
        /// </summary>
        public override void Disconnect()
        {
            lock (_connectLock) {
                lock (_interfaceDictionary) {
                    //To ensure null value is not returned when disconnect is called followed by getInterface.
                    this._interfaceDictionary.Clear();
                }
                this._sensorProxy.disconnect();
            }
        }

        /// <summary>
        /// Same order as the parameterless overload; the public mode is mapped to the proxy mode
        /// through DisconnectModeMap just before the call.
        /// </summary>
        public override void Disconnect(DisconnectMode disconnectMode)
        {
            lock (_connectLock)
            {
                lock (_interfaceDictionary)
                {
                    //To ensure null value is not returned incase updateFirmware interface is instantiated before disconnect is called.
                    this._interfaceDictionary.Clear();
                }
                this._sensorProxy.disconnect(MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>.Map.MapKeyToValue(disconnectMode));
            }
        }

        public string BrimetoId
        {
            get
            {
                return _brimetoId;
            }
            set
            {
                _brimetoId = value;
            }
        }

        /// <summary>
        /// Adds the listener only while a proxy exists; after Dispose the call does nothing.
        /// </summary>
        private void AddConnectionStateListener(ConnectionStateListener listener)
        {
            if (_sensorProxy != null)
            {
                _sensorProxy.addConnectionStateChangedListener(listener);
            }
        }

        /// <summary>
        /// Mirror of AddConnectionStateListener: after Dispose there is no proxy to unregister
        /// from, so the call is skipped.
        /// </summary>
        private void RemoveConnectionStateListener(ConnectionStateListener listener)
        {
            if (_sensorProxy != null)
            {
                _sensorProxy.removeConnectionStateChangedListener(listener);
            }
        }

        /// <summary>
        /// One-to-one table between public and proxy connection types. Every pair shares its name
        /// except CT_RECEIVER_SERIAL, which maps to the proxy's CT_ONBOARD_SERIAL.
        /// </summary>
        private class ConnectionTypeMap : MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(ConnectionType.CT_INTERNAL_USB, ConnectionTypeProxy.CT_INTERNAL_USB);
                base.Add(ConnectionType.CT_INTERNAL_BLUETOOTHSOCKET, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHSOCKET);
                base.Add(ConnectionType.CT_INTERNAL_SERIAL, ConnectionTypeProxy.CT_INTERNAL_SERIAL);
                base.Add(ConnectionType.CT_INTERNAL_SERIALVIAIP, ConnectionTypeProxy.CT_INTERNAL_SERIALVIAIP);
                base.Add(ConnectionType.CT_INTERNAL_RADIO, ConnectionTypeProxy.CT_INTERNAL_RADIO);
                base.Add(ConnectionType.CT_INTERNAL_RADIOBASE, ConnectionTypeProxy.CT_INTERNAL_RADIOBASE);
                base.Add(ConnectionType.CT_INTERNAL_TCPIP, ConnectionTypeProxy.CT_INTERNAL_TCPIP);
                base.Add(ConnectionType.CT_INTERNAL_DEVICESERVER, ConnectionTypeProxy.CT_INTERNAL_DEVICESERVER);
                base.Add(ConnectionType.CT_INTERNAL_BLUETOOTHRADIO, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHRADIO);
                base.Add(ConnectionType.CT_INTERNAL_BLUETOOTHRADIOBASE, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHRADIOBASE);
                base.Add(ConnectionType.CT_INTERNAL, ConnectionTypeProxy.CT_INTERNAL);
                base.Add(ConnectionType.CT_INTERNAL_EMPOWER, ConnectionTypeProxy.CT_INTERNAL_EMPOWER);
                base.Add(ConnectionType.CT_BLUETOOTHRADIO, ConnectionTypeProxy.CT_BLUETOOTHRADIO);
                base.Add(ConnectionType.CT_WIFI, ConnectionTypeProxy.CT_WIFI);
                base.Add(ConnectionType.CT_TCPIP, ConnectionTypeProxy.CT_TCPIP);
                base.Add(ConnectionType.CT_RADIO, ConnectionTypeProxy.CT_RADIO);
                base.Add(ConnectionType.CT_RECEIVER_SERIAL, ConnectionTypeProxy.CT_ONBOARD_SERIAL);
                base.Add(ConnectionType.CT_EMPOWER, ConnectionTypeProxy.CT_EMPOWER);
                base.Add(ConnectionType.CT_SERIAL, ConnectionTypeProxy.CT_SERIAL);
                base.Add(ConnectionType.CT_USB, ConnectionTypeProxy.CT_USB);
                base.Add(ConnectionType.CT_BLUETOOTH, ConnectionTypeProxy.CT_BLUETOOTH);
            }
        }
        /// <summary>
        /// Translates public disconnect modes for Disconnect(DisconnectMode) and back again for
        /// ListSupportedDisconnectModes.
        /// </summary>
        private class DisconnectModeMap : MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>
        {
            protected override void Fill()
            {
                base.Add(DisconnectMode.KeepRunning, DisconnectModeProxy.DM_KeepRunning);
                base.Add(DisconnectMode.Restart, DisconnectModeProxy.DM_Restart);
                base.Add(DisconnectMode.Shutdown, DisconnectModeProxy.DM_ShutDown);
                base.Add(DisconnectMode.RestartCommunication, DisconnectModeProxy.DM_RestartCommunication);
            }
        }

        /// <summary>
        /// Used in both directions: key to value when creating parameters, and value to key when
        /// listing or wrapping them.
        /// </summary>
        private class ConnectionParameterTypeMap : MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(ConnectionParameterType.CPT_DiagnosticSettings, ConnectionParameterTypeProxy.CPT_DiagnosticSettings);
                base.Add(ConnectionParameterType.CPT_PinSettings, ConnectionParameterTypeProxy.CPT_PinSettings);
                base.Add(ConnectionParameterType.CPT_PukSettings, ConnectionParameterTypeProxy.CPT_PukSettings);
                base.Add(ConnectionParameterType.CPT_RadioSettings, ConnectionParameterTypeProxy.CPT_RadioSettings);
                base.Add(ConnectionParameterType.CPT_SerialNumberSettings, ConnectionParameterTypeProxy.CPT_SerialNumberSettings);
                base.Add(ConnectionParameterType.CPT_SerialSettings, ConnectionParameterTypeProxy.CPT_SerialSettings);
                base.Add(ConnectionParameterType.CPT_TCPIPSettings, ConnectionParameterTypeProxy.CPT_TCPIPSettings);
                base.Add(ConnectionParameterType.CPT_USBSettings, ConnectionParameterTypeProxy.CPT_USBSettings);
                base.Add(ConnectionParameterType.CPT_WifiSettings, ConnectionParameterTypeProxy.CPT_WifiSettings);
                base.Add(ConnectionParameterType.CPT_BluetoothSettings, ConnectionParameterTypeProxy.CPT_BluetoothSettings);
            }
        }

        /// <summary>
        /// Receives connection-state callbacks as a proxy listener and passes them to .NET handlers
        /// as queued ConnectionStateChangedEventArgs.
        /// </summary>
        private class ConnectionStateListener : IConnectionStateChangedListenerProxy, IListenerBridge<ConnectionStateChangedEventArgs>
        {
            /// <summary>
            /// Set through SetSensor when a handler is added, and used as the source in every event
            /// this listener queues.
            /// </summary>
            private ISensor sensor;
            private IEventInvokeQueue<ConnectionStateChangedEventArgs> eventInvokeQueue;
            private EventHandler<ConnectionStateChangedEventArgs> eventHandler;
            public ConnectionStateListener()
            {
            }

            public void SetSensor(ISensor sensor)
            {
                this.sensor = sensor;
            }

            /// <summary>
            /// Called from the proxy side. The queue is copied to a local first, so a concurrent
            /// reset of EventInvokeQueue to null between the check and Enqueue cannot cause a null
            /// dereference.
            /// </summary>
            public override void onConnectionStateChanged(ConnectionStateProxy state)
            {
                IEventInvokeQueue<ConnectionStateChangedEventArgs> eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    // With no queue set, the state change is dropped rather than buffered for
                    // later delivery.
                    return;
                }
                // The proxy state is mapped to the public ConnectionState, and the args carry the
                // sensor stored by SetSensor.
                eventInvokeQueue.Enqueue(new ConnectionStateChangedEventArgs(this.sensor, MappingTable<Adapters.ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapProxyToState(state)));
            }

            /// <summary>
            /// Assigned from outside through IListenerBridge; this class only reads it in
            /// onConnectionStateChanged.
            /// </summary>
            public IEventInvokeQueue<ConnectionStateChangedEventArgs> EventInvokeQueue
            {
                get
                {
                    return this.eventInvokeQueue;
                }
                set
                {
                    this.eventInvokeQueue = value;
                }
            }

            /// <summary>
            /// Also provided through IListenerBridge; this class stores the handler but never reads
            /// it itself.
            /// </summary>
            public EventHandler<ConnectionStateChangedEventArgs> EventHandler
            {
                get
                {
                    return this.eventHandler;
                }
                set
                {
                    this.eventHandler = value;
                }
            }
        }
    }
}
