/*
 * Mirrors the distance sub-parameter of a measurement-parameter proxy as a
 * MeasurementParameterDistance that holds slope distance and tolerance. Each setter stores its
 * value in the base first and then sends it to the proxy. UpdateFromProxy reads both values back
 * into the base only.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class MeasurementDistanceAdapter : MeasurementParameterDistance, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		/// <summary>
		/// The static helper is used because ProxyObject is still unset while the base constructor
		/// takes the starting slope distance and tolerance from the proxy.
		/// </summary>
		public MeasurementDistanceAdapter(IMeasurementParameterProxy proxy) : base(MeasurementDistanceAdapter.GetDistanceParameter(proxy).getSlopeDistance(), MeasurementDistanceAdapter.GetDistanceParameter(proxy).getTolerance())
		{
			ProxyObject = proxy;
		}

		public override double SlopeDistance
		{
			get
			{
				return base.SlopeDistance;
			}
			set
			{
				base.SlopeDistance = value;
				IMeasurementParameterProxy.getMeasurementParameterDistance(ProxyObject).setSlopeDistance(value);
			}
		}

		public override double Tolerance
		{
			get
			{
				return base.Tolerance;
			}
			set
			{
				base.Tolerance = value;
				IMeasurementParameterProxy.getMeasurementParameterDistance(ProxyObject).setTolerance(value);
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
			// Assigns the base properties directly so that the refresh skips the overriding
			// setters and does not send the values back to the proxy.
			base.SlopeDistance = IMeasurementParameterProxy.getMeasurementParameterDistance(ProxyObject).getSlopeDistance();
			base.Tolerance = IMeasurementParameterProxy.getMeasurementParameterDistance(ProxyObject).getTolerance();
		}

		private static IMeasurementParameterDistanceProxy GetDistanceParameter(IMeasurementParameterProxy proxy)
		{
			return IMeasurementParameterProxy.getMeasurementParameterDistance(proxy);
		}
	}
}
