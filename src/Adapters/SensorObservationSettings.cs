/*
 * Exposes a connected sensor's observation settings through the driver's
 * ISsiObservationSettingsProxy, translating between the public ObservationParameterType values and
 * the proxy's ObservationParameterTypeProxy values with the nested ParameterTypeMap. The
 * constructor and every public method refuse to work unless the sensor reports Connected and throw
 * NotConnectedException otherwise. Proxy parameters are turned into public objects by
 * WrapObservationParameter. Listing, reading and writing share mWriteLock, so these proxy calls do
 * not overlap with each other.
 */
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.ObservationSettings;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.ObservationSettings;

namespace Adapters
{
    internal class SensorObservationSettings : SsiObservationSettingsBase
    {
        private readonly ProxySensor mSensor;
        private readonly ISsiObservationSettingsProxy mSsiObservationSettings;

        /// <summary>
        /// Guards the list, get and set calls against each other; CreateObservationParameter does
        /// not take it.
        /// </summary>
        private readonly object mWriteLock = new object();

        public SensorObservationSettings(ProxySensor sensor, ISsiInterfaceProxy ssiInterface)
        {
            mSensor = sensor;
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // The settings proxy is obtained only after the connection check, so a disconnected
            // sensor never reaches this call.
            mSsiObservationSettings = ISsiObservationSettingsProxy.getSsiObservationSettings(ssiInterface);
        }

        /// <summary>
        /// Iterator method: the lock and the connection check run only when enumeration starts, and
        /// the lock stays held until enumeration finishes or the enumerator is disposed.
        /// </summary>
        public override IEnumerable<ObservationParameterType> ListSupportedObservationParameterTypes()
        {
            lock (mWriteLock)
            {
                if (mSensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                ObservationParameterTypeVector supportedSettings = mSsiObservationSettings.listSupportedObservationParameterTypes();
                foreach (ObservationParameterTypeProxy parameterType in supportedSettings)
                {
                    yield return ParameterTypeMap.Map.MapValueToKey(parameterType);
                }
            }
        }

        public override IObservationParameter CreateObservationParameter(ObservationParameterType parameterType)
        {
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The public type is converted to the proxy enum through ParameterTypeMap before the
            // proxy creates the parameter, and the result is wrapped.
            return WrapObservationParameter(mSsiObservationSettings.createObservationParameter(ParameterTypeMap.Map.MapKeyToValue(parameterType)));
        }

        /// <summary>
        /// Only warning-level parameters get a wrapper; a null proxy or any other type yields null.
        /// </summary>
        private static IObservationParameter WrapObservationParameter(IObservationParameterProxy proxy)
        {
            if (proxy == null)
                return null;

            if (proxy.getParameterType() == ObservationParameterTypeProxy.Observation_WarningLevel)
                return new ProxyObservationWarningLevel(proxy);

            return null;
        }

        /// <summary>
        /// Each proxy parameter is wrapped individually, so unrecognised types show up as null
        /// entries rather than being skipped.
        /// </summary>
        public override IEnumerable<IObservationParameter> GetObservationParameters()
        {
            lock (mWriteLock)
            {
                if (mSensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                ObservationParameterVector list = mSsiObservationSettings.getObservationParameters();

                foreach (IObservationParameterProxy parameterProxy in list)
                {
                    yield return WrapObservationParameter(parameterProxy);
                }
            }
        }

        /// <summary>
        /// Builds one proxy vector from the inputs and sends it in a single call; an empty input
        /// sends an empty vector.
        /// </summary>
        public override void SetObservationParameters(IEnumerable<IObservationParameter> parameters)
        {
            lock (mWriteLock)
            {
                if (mSensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                ObservationParameterVector list = new ObservationParameterVector();
                foreach (IObservationParameter parameter in parameters)
                {
                    // Only parameters that implement IObservationSettings carry a proxy object,
                    // and any others are silently dropped from the vector.
                    IObservationSettings proxy = parameter as IObservationSettings;
                    if (proxy == null)
                        continue;
                    list.Add(proxy.ProxyObject);
                }

                mSsiObservationSettings.setObservationParameters(list);
            }
        }

        /// <summary>
        /// Holds a single pair, so warning level is the only type that can be mapped in either
        /// direction.
        /// </summary>
        internal class ParameterTypeMap : MappingTable<ParameterTypeMap, ObservationParameterType, ObservationParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(ObservationParameterType.WarningLevel, ObservationParameterTypeProxy.Observation_WarningLevel);
            }
        }
    }
}
