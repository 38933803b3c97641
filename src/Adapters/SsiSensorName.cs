/*
 * Exposes a sensor's name through a name proxy obtained from the interface proxy at construction.
 * The getter and the setter both check the shared ProxySensor's connection state on every call and
 * throw NotConnectedException unless it is Connected, while construction itself does no such
 * check.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    internal class SsiSensorName : SsiSensorNameBase
    {
        private readonly ProxySensor proxySensor;
        private readonly ISsiSensorNameProxy v_SensorNameProxy;

        public SsiSensorName(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.proxySensor = proxySensor;
            // Resolved once here and reused by both methods for the lifetime of this object.
            v_SensorNameProxy = ISsiSensorNameProxy.getSsiSensorName(interfaceProxy);
        }

        public override string GetSensorName()
        {
            if (this.proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            return v_SensorNameProxy.getName();
        }

        public override void SetSensorName(string name)
        {
            if (this.proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            v_SensorNameProxy.setName(name);
        }
    }
}
