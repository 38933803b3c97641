/*
 * Wraps a connected sensor's startup-configuration proxy so callers can list, read and change the
 * driver startup mode as StartupMode values instead of the proxy's StartupModeProxy values. The
 * nested table converts in both directions: proxy values become enum keys on the way out, and enum
 * keys become proxy values on the way in. Every public member, the constructor included, first
 * checks that the sensor is connected and throws NotConnectedException otherwise. The get and set
 * calls also take a shared lock around that check and the proxy call.
 */
using System.Collections.Generic;
using System.Linq;

using TorvaDor;
using TorvaDor.Connection;

using TorvaDor.DriverCommon;

using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;

using TorvaDor.DriverCommon.Interfaces.StartupConfiguration;
using TorvaDor.Interfaces.StartupConfiguration;

namespace Adapters
{
    internal class SsiStartupConfiguration : SsiStartupConfigurationBase
    {
        /// <summary>
        /// Map of all driver startup modes
        /// Automatically initializes a new default instance
        /// </summary>
        private class StartupModeMap : MappingTable<StartupModeMap, StartupMode, StartupModeProxy>
        {
            /// <summary>
            /// These pairs are the only data that MapKeyToValue and MapValueToKey below consult, so
            /// both directions of conversion depend on this list.
            /// </summary>
            protected override void Fill()
            {
                Add(StartupMode.Survey, StartupModeProxy.SM_Survey);
                Add(StartupMode.Monitoring, StartupModeProxy.SM_Monitoring);
                Add(StartupMode.AutoLevel, StartupModeProxy.SM_AutoLevel);
                Add(StartupMode.AutoStart, StartupModeProxy.SM_AutoStart);
                Add(StartupMode.MachineControl, StartupModeProxy.SM_MachineControl);
                Add(StartupMode.RemoteAccess, StartupModeProxy.SM_RemoteAccess);
            }
        }

        private readonly ProxySensor _proxySensor;
        private readonly ISsiStartupConfigurationProxy _interface;
        /// <summary>
        /// Shared by GetStartupMode and SetStartupMode so that a connection check and the proxy
        /// call that follows it run as one step relative to the other method.
        /// </summary>
        private object _interfaceMutex = new object();

        public SsiStartupConfiguration(ProxySensor proxySensor, ISsiInterfaceProxy ssiInterfaceProxy)
        {
            _proxySensor = proxySensor;
            // The state is checked before the proxy is requested, so no interface is obtained from
            // a disconnected sensor.
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The proxy is obtained once and reused by every later call, which is why each method
            // checks the connection again before using it.
            _interface = ISsiStartupConfigurationProxy.getSsiStartupConfiguration(ssiInterfaceProxy);
        }

        /// <summary>
        /// List the startup modes supported by the driver
        /// </summary>
        /// <returns>List of driver startup modes</returns>
        public override IEnumerable<StartupMode> ListSupportedStartupModes()
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            var vector = _interface.listSupportedStartupModes();
            // Select is deferred, so each proxy value is converted to a StartupMode only as the
            // caller enumerates. The connection check and the proxy call above have already run
            // when this method returns.
            return vector.Select(m => StartupModeMap.Map.MapValueToKey(m));
        }

        /// <summary>
        /// Get the current startup mode
        /// </summary>
        /// <returns>Current driver startup mode</returns>
        public override StartupMode GetStartupMode()
        {
            lock (_interfaceMutex)
            {
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // Because the check is inside the lock, a concurrent SetStartupMode cannot run
                // between the check and the read.
                return StartupModeMap.Map.MapValueToKey(_interface.getStartupMode());
            }
        }

        /// <summary>
        /// Change the driver startup mode
        /// </summary>
        /// <param name="startupMode">New desired driver startup mode</param>
        public override void SetStartupMode(StartupMode startupMode)
        {
            lock (_interfaceMutex)
            {
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                _interface.setStartupMode(StartupModeMap.Map.MapKeyToValue(startupMode));
            }
        }
    }
}
