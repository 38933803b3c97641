/*
 * Adapts the distance-precision sub-parameter of a measurement-parameter proxy as a
 * MeasurementParameterDistancePrecision. The base gets the standard deviation and its minimum and
 * maximum limits once, at construction. After that only StandardDeviation is kept in step: it is
 * pushed to the proxy on set and pulled back by UpdateFromProxy.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class MeasurementDistancePrecisionAdapter : MeasurementParameterDistancePrecision, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		public MeasurementDistancePrecisionAdapter(IMeasurementParameterProxy proxy) : base(MeasurementDistancePrecisionAdapter.GetPrecisionParameter(proxy).getStandardDeviation(), MeasurementDistancePrecisionAdapter.GetPrecisionParameter(proxy).getStandardDeviationMinLimit(), MeasurementDistancePrecisionAdapter.GetPrecisionParameter(proxy).getStandardDeviationMaxLimit())
		{
			ProxyObject = proxy;
			// ProxyObject must be assigned first because UpdateFromProxy reads through it. This
			// call re-reads the standard deviation that the base constructor already received.
			UpdateFromProxy();
		}

		public override double StandardDeviation
		{
			get
			{
				return base.StandardDeviation;
			}
			set
			{
				base.StandardDeviation = value;
				MeasurementDistancePrecisionAdapter.GetPrecisionParameter(ProxyObject).setStandardDeviation(value);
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
			base.StandardDeviation = MeasurementDistancePrecisionAdapter.GetPrecisionParameter(ProxyObject).getStandardDeviation();
		}

		private static IMeasurementParameterDistancePrecisionProxy GetPrecisionParameter(IMeasurementParameterProxy proxy)
		{
			return IMeasurementParameterProxy.getMeasurementParameterDistancePrecision(proxy);
		}
	}
}
