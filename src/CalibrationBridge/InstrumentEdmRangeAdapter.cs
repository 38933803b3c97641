/*
 * Reads the instrument's EDM range through the common SSI range proxy and returns it as a
 * total-station range object. The connection is checked only when the adapter is constructed;
 * GetInstrumentEdmRange itself queries the proxy directly.
 */
namespace CalibrationBridge
{
	internal class InstrumentEdmRangeAdapter : global::TorvaDor.DriverCommon.Interfaces.InstrumentEdmRange.SsiInstrumentEdmRangeBase
	{
		private readonly TorvaDor.DriverProxy.Common.Bridge.ProxySensor sensor;

		private readonly TorvaDor.DriverProxy.Common.Wrapper.ISsiInstrumentEdmRangeProxy edmRangeProxy;

		public InstrumentEdmRangeAdapter(TorvaDor.DriverProxy.Common.Bridge.ProxySensor sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.edmRangeProxy = TorvaDor.DriverProxy.Common.Wrapper.ISsiInstrumentEdmRangeProxy.getInstrumentEdmRange(interfaceProxy);
		}

		/// <summary>
		/// Returns null when the proxy gives no range. If the range cannot be viewed as a
		/// total-station range, minimum and maximum stay NaN, so callers get an object with NaN
		/// bounds rather than null; otherwise both bounds come straight from the proxy.
		/// </summary>
		public override global::TorvaDor.Interfaces.InstrumentEdmRange.IInstrumentEdmRange GetInstrumentEdmRange()
		{
			double edmRangeMinimum = double.NaN;
			double edmRangeMaximum = double.NaN;
			global::TorvaDor.DriverProxy.Common.Wrapper.IInstrumentEdmRangeProxy instrumentEdmRange = this.edmRangeProxy.getInstrumentEdmRange();
			if (instrumentEdmRange == null)
			{
				return null;
			}
			global::TorvaDor.DriverProxy.TotalStation.Wrapper.IInstrumentEdmRangeTotalStationProxy instrumentEdmRangeTotalStation = TorvaDor.DriverProxy.TotalStation.Wrapper.IInstrumentEdmRangeTotalStationProxy.getInstrumentEdmRangeTotalStation(instrumentEdmRange);
			if (instrumentEdmRangeTotalStation != null)
			{
				edmRangeMinimum = instrumentEdmRangeTotalStation.getEdmRangeMinimum();
				edmRangeMaximum = instrumentEdmRangeTotalStation.getEdmRangeMaximum();
			}
			return new global::TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentEdmRange.InstrumentEdmRangeTotalStation(edmRangeMinimum, edmRangeMaximum);
		}
	}
}
