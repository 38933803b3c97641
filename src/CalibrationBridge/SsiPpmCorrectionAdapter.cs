/*
 * Reads the carrier wavelength and refractive index used for ppm correction through a total
 * station's SSI interface. The connection state is checked in the constructor before the
 * correction proxy is obtained, and again before each read. Any failed check throws
 * NotConnectedException.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class SsiPpmCorrectionAdapter : SsiPpmCorrectionParameterBase
	{
		private readonly ProxyTotalStation sensor;

		private readonly ISsiPpmCorrectionParameterProxy correctionProxy;

		public SsiPpmCorrectionAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// The interface proxy is used only here; later reads go through the stored correction
			// proxy.
			this.correctionProxy = ISsiPpmCorrectionParameterProxy.getSsiPpmCorrectionParameter(interfaceProxy);
		}

		public override double CarrierWaveLength
		{
			get
			{
				if (this.sensor.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return this.correctionProxy.getCarrierWaveLength();
			}
		}

		public override double RefractiveIndex
		{
			get
			{
				if (this.sensor.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return this.correctionProxy.getRefractiveIndex();
			}
		}
	}
}
