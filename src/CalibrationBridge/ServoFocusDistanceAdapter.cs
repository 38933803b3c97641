/*
 * Presents a servo focus advanced parameter proxy as a distance in meters. The constructor fills
 * the base with the distance read from the proxy. The setter writes to the base and then to the
 * proxy. UpdateFromProxy copies the proxy's value into the base again. Every access turns the
 * stored generic parameter proxy into its distance-meters view through AsDistanceMeters.
 */
namespace CalibrationBridge 
{
	internal class ServoFocusDistanceAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced.ServoFocusDistanceMeters, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy>
	{
		public override double DistanceMeters
		{
			get
			{
				return base.DistanceMeters;
			}
			set
			{
				base.DistanceMeters = value;
				ServoFocusDistanceAdapter.AsDistanceMeters(ProxyObject).setDistanceMeters(value);
			}
		}
		
		public TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy ProxyObject
		{
			get
			{
				return proxyObject;
			}
			private set
			{
				proxyObject = value;
			}
		}
		
		public ServoFocusDistanceAdapter(TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxy) : base(ServoFocusDistanceAdapter.AsDistanceMeters(proxy).getDistanceMeters())
		{
			ProxyObject = proxy;
		}
		
		private static TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterDistanceMetersProxy AsDistanceMeters(TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxy)
		{
			return TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy.getServoFocusAdvancedParameterDistanceMeters(proxy);
		}
		
		public void UpdateFromProxy()
		{
			// Assigns base.DistanceMeters directly instead of the overridden property, so the
			// refreshed value is not sent back to the proxy.
			base.DistanceMeters = ServoFocusDistanceAdapter.AsDistanceMeters(ProxyObject).getDistanceMeters();
		}

		private TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxyObject;
	}
}
