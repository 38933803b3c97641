/*
 * Adapts the EDM-timeout sub-parameter of a measurement-parameter proxy as a
 * MeasurementParameterEdmTimeout. The timeout and its minimum and maximum limits seed the base at
 * construction. After that only the integer timeout is written to both the base and the proxy on
 * set, and UpdateFromProxy reads it back from the proxy.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class MeasurementEdmTimeoutAdapter : MeasurementParameterEdmTimeout, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		public MeasurementEdmTimeoutAdapter(IMeasurementParameterProxy proxy) : base(MeasurementEdmTimeoutAdapter.GetEdmTimeoutParameter(proxy).getEdmTimeout(), MeasurementEdmTimeoutAdapter.GetEdmTimeoutParameter(proxy).getEdmTimeoutMinLimit(), MeasurementEdmTimeoutAdapter.GetEdmTimeoutParameter(proxy).getEdmTimeoutMaxLimit())
		{
			ProxyObject = proxy;
			// This runs after ProxyObject is assigned because UpdateFromProxy reads through that
			// property.
			UpdateFromProxy();
		}

		private static IMeasurementParameterEdmTimeoutProxy GetEdmTimeoutParameter(IMeasurementParameterProxy proxy)
		{
			return IMeasurementParameterProxy.getMeasurementParameterEdmTimeout(proxy);
		}

		public override int EdmTimeout
		{
			get
			{
				return base.EdmTimeout;
			}
			set
			{
				base.EdmTimeout = value;
				GetEdmTimeoutParameter(ProxyObject).setEdmTimeout(value);
			}
		}

		public IMeasurementParameterProxy ProxyObject
		{
			get
			{
				return this.proxyObject;
			}
			private set
			{
				this.proxyObject = value;
			}
		}

		public void UpdateFromProxy()
		{
			base.EdmTimeout = GetEdmTimeoutParameter(ProxyObject).getEdmTimeout();
		}
	}
}
