/*
 * Selects and configures the antenna of a connected GNSS sensor through the native SSI antenna
 * proxy. The proxy is obtained from the interface proxy at construction. Every operation first
 * checks that the sensor is still connected and throws NotConnectedException if it is not. Antenna
 * types are translated by the nested AntennaTypeMap. GetAntenna wraps the returned proxy in a
 * ProxyAntenna or an ExternalAntenna, and SetAntenna accepts only antennas that expose their proxy
 * object.
 */
using System;
using TorvaDor;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Antenna;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
    internal class SensorAntenna : SsiAntennaBase
    {
        /// <summary>
        /// Serialises GetAntenna and SetAntenna against each other; ListSupportedAntennaTypes does
        /// not take this lock.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly ISsiAntennaProxy _proxyObject;
        private readonly ProxyGnssSensor _proxySensor;

        /// <summary>
        /// Instantiate ssi antenna object
        /// </summary>
        public SensorAntenna(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;

            // Construction fails for a disconnected sensor before the antenna proxy is requested.
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            _proxyObject = ISsiAntennaProxy.getSsiAntenna(interfaceProxy);
        }

        #region SsiAntennaBase overrides

        /// <summary>
        /// Gets a list of supported antenna types.
        /// </summary>
        public override IEnumerable<AntennaType> ListSupportedAntennaTypes()
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The proxy list is fetched here, but Select is deferred, so each value is mapped only
            // as the caller enumerates.
            return _proxyObject.listSupportedAntennaTypes()
                .Select(supportedAntennaType => AntennaTypeMap.Map.MapValueToKey(supportedAntennaType));
        }

        /// <summary>
        /// Gets the antenna of the requested type.
        /// </summary>
        /// <param name="type">Requested antenna type</param>
        /// <returns>Returns the antenna, based on the chosen type.</returns>
        public override IAntenna GetAntenna(AntennaType type)
        {
            lock (_lockObject)
            {
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                var proxyAntenna = _proxyObject.getAntenna(AntennaTypeMap.Map.MapKeyToValue(type));
                // Internal antennas get the wrapper that keeps the height configuration in step
                // with the driver, and external ones get ExternalAntenna. Any other type throws
                // after the proxy antenna has already been requested.
                if (type == AntennaType.Internal)
                    return new ProxyAntenna(proxyAntenna);
                if (type == AntennaType.External)
                    return new ExternalAntenna(proxyAntenna);

                throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Configures hardware to use a new antenna type.
        /// </summary>
        /// <param name="antenna">New antenna type</param>
        public override void SetAntenna(IAntenna antenna)
        {
            lock (_lockObject)
            {
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                // The native setAntenna call needs the underlying proxy, so only antennas that
                // implement IProxyObjectHolder, such as ProxyAntenna, can be passed; any other
                // type raises ArgumentException.
                var proxyAntenna = antenna as IProxyObjectHolder < IAntennaProxy > ;
                if (proxyAntenna == null)
                    throw new ArgumentException("Unknown antenna subclass", "antenna");

                _proxyObject.setAntenna(proxyAntenna.ProxyObject);
            }
        }
        #endregion

        private class AntennaTypeMap : MappingTable<AntennaTypeMap, AntennaType, AntennaTypeProxy>
        {
            protected override void Fill()
            {
                // Both GetAntenna and ListSupportedAntennaTypes convert through these two pairs,
                // so a type added to either enumeration also needs an entry here.
                Add(AntennaType.External, AntennaTypeProxy.External);
                Add(AntennaType.Internal, AntennaTypeProxy.Internal);
            }
        }
    }
}
