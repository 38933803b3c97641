/*
 * Supplies temperature readings from the instrument through a proxy taken once, at construction,
 * from the given interface proxy. Construction and each reading both require the owning total
 * station to be connected, and throw NotConnectedException otherwise.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
    internal class TemperatureSensor : SsiTemperatureBase
    {
        private readonly ProxyTotalStation mOwnerTotalStation;
        private readonly ISsiTemperatureProxy mTemperatureProxy;

        public TemperatureSensor(ProxyTotalStation owner, ISsiInterfaceProxy iSynworksInterfaceProxy)
        {
            mOwnerTotalStation = owner;
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            mTemperatureProxy = ISsiTemperatureProxy.getSsiTemperature(iSynworksInterfaceProxy);
        }

        public override double GetTemperature()
        {
            // Checked again on every read because the connection can drop after the sensor was
            // built. The cached proxy is reused, not fetched again.
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            return mTemperatureProxy.getTemperature();
        }
    }
}
