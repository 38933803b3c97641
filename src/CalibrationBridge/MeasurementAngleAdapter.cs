/*
 * Wraps a measurement-parameter proxy as a MeasurementParameterAngle and keeps a local copy of the
 * horizontal and vertical angles in the base class. Setting Angles stores the value in the base
 * and also sends it to the proxy. UpdateFromProxy copies the proxy's angles back into the base and
 * writes nothing to the proxy.
 */
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	internal class MeasurementAngleAdapter : MeasurementParameterAngle, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		/// <summary>
		/// The base constructor runs before ProxyObject is set, so the starting angles are read
		/// from the proxy argument through the static helper rather than through the property.
		/// </summary>
		public MeasurementAngleAdapter(IMeasurementParameterProxy proxy) : base(new SphericalAngles(MeasurementAngleAdapter.GetAngleParameter(proxy).getAngles().getHorizontalAngle(), MeasurementAngleAdapter.GetAngleParameter(proxy).getAngles().getVerticalAngle()))
		{
			ProxyObject = proxy;
		}

		public override SphericalAngles Angles
		{
			get
			{
				return base.Angles;
			}
			set
			{
				base.Angles = value;
				IMeasurementParameterProxy.getMeasurementParameterAngle(ProxyObject).setAngles(new SphericalAnglesProxy(value.HorizontalAngle, value.VerticalAngle));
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
			base.Angles = new SphericalAngles(IMeasurementParameterProxy.getMeasurementParameterAngle(ProxyObject).getAngles().getHorizontalAngle(), IMeasurementParameterProxy.getMeasurementParameterAngle(ProxyObject).getAngles().getVerticalAngle());
		}

		private static IMeasurementParameterAngleProxy GetAngleParameter(IMeasurementParameterProxy proxy)
		{
			return IMeasurementParameterProxy.getMeasurementParameterAngle(proxy);
		}
	}
}
