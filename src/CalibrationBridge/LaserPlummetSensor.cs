using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Laser plummet brightness bridge; every call is refused unless the owning sensor is
	/// connected.
	/// </summary>
	internal class LaserPlummetSensor : TorvaDor.DriverCommon.Interfaces.TotalStation.SsiLaserPlummetBase
	{
		/// <summary>
		/// The sensor the laser belongs to.
		/// This is held in order to store the state.
		/// </summary>
		private readonly ProxySensor _sensor;

		/// <summary>
		/// The interface itself
		/// </summary>
		private readonly ISsiLaserPlummetProxy _itf;

		public LaserPlummetSensor(ProxySensor sensor, ISsiInterfaceProxy itf)
		{
			_sensor = sensor;
			// The typed laser plummet view is resolved once here and reused for every brightness
			// call.
			_itf = ISsiLaserPlummetProxy.getSsiLaserPlummet(itf);
		}

		public override int GetBrightness()
		{
			// Checked on each call rather than once, because the connection can drop after
			// construction.
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			return _itf.getBrightness();
		}

		public override void SetBrightness(int brightness)
		{
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			_itf.setBrightness(brightness);
		}
	}
}
