/*
 * Forwards reads and writes of the horizontal angle offset to an SSI adjustment proxy that is
 * fetched once from the interface proxy at construction. Both calls require the sensor to be
 * Connected at call time and throw NotConnectedException otherwise, and the offset is passed
 * through unchanged in both directions.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class HorizontalAngleAdjustmentAdapter : SsiHorizontalAngleAdjustmentBase
	{
		private readonly ProxySensor sensor;

		private readonly global::TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiHorizontalAngleAdjustmentProxy adjustmentProxy;

		/// <summary>
		/// Construction does not test the connection, so the proxy is requested whatever the sensor
		/// state.
		/// </summary>
		public HorizontalAngleAdjustmentAdapter(ProxySensor sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			this.adjustmentProxy = global::TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiHorizontalAngleAdjustmentProxy.getSsiHorizontalAngleAdjustment(interfaceProxy);
		}

		public override double GetHorizontalAngleOffset()
		{
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			return this.adjustmentProxy.getHorizontalAngleOffset();
		}

		public override void SetHorizontalAngleOffset(double offset)
		{
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.adjustmentProxy.setHorizontalAngleOffset(offset);
		}
	}
}
