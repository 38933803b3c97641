/*
 * Reads pressure through a total station's SSI interface proxy and throws NotConnectedException
 * when the sensor is not connected, both at construction and on each GetPressure call.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class SsiPressureAdapter : SsiPressureBase
	{
		private readonly ProxyTotalStation sensor;

		private readonly ISsiPressureProxy pressureProxy;

		public SsiPressureAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			this.pressureProxy = ISsiPressureProxy.getSsiPressure(interfaceProxy);
		}

		public override double GetPressure()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// Nothing is cached here, so each call goes to the proxy.
			return this.pressureProxy.getPressure();
		}
	}
}
