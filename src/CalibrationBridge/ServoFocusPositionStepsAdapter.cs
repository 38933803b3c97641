/*
 * Presents a servo focus advanced parameter proxy as a focus position in steps. The current,
 * minimum and maximum steps are read from the proxy at construction. The setter updates the base
 * and then the proxy, and UpdateFromProxy reloads only the current position. Each access goes
 * through AsPositionStep to reach the position-step view of the stored proxy.
 */
namespace CalibrationBridge 
{
	internal class ServoFocusPositionStepsAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced.ServoFocusPositionSteps, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy>
	{
		public override int PositionSteps
		{
			get
			{
				return base.PositionSteps;
			}
			set
			{
				base.PositionSteps = value;
				// Sends this.PositionSteps, read back after the base assignment, so the proxy gets
				// whatever value the base setter kept.
				ServoFocusPositionStepsAdapter.AsPositionStep(ProxyObject).setPositionStep(this.PositionSteps);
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
		
		/// <summary>
		/// AsPositionStep is called once per value, and the base receives current, minimum and
		/// maximum in that order.
		/// </summary>
		public ServoFocusPositionStepsAdapter(TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxy) : base(ServoFocusPositionStepsAdapter.AsPositionStep(proxy).getPositionStep(), ServoFocusPositionStepsAdapter.AsPositionStep(proxy).getMinimumPositionStep(), ServoFocusPositionStepsAdapter.AsPositionStep(proxy).getMaximumPositionStep())
		{
			ProxyObject = proxy;
		}
		
		private static TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterPositionStepProxy AsPositionStep(TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxy)
		{
			return TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy.getServoFocusAdvancedParameterPositionStep(proxy);
		}
		
		public void UpdateFromProxy()
		{
			// Assigns base.PositionSteps, bypassing the overridden setter, so the refreshed value
			// is not written back to the proxy.
			base.PositionSteps = ServoFocusPositionStepsAdapter.AsPositionStep(ProxyObject).getPositionStep();
		}

		private TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusAdvancedParameterProxy proxyObject;
	}
}
