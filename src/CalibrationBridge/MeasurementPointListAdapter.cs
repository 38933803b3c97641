/*
 * Exposes the point list of a measurement-parameter proxy as a collection of Spherical3DPoint
 * values. Each read of PointList builds a new list from the proxy's vector, so changes to the
 * returned collection never reach the proxy. Only assigning a whole collection reaches the proxy,
 * and that assignment also stores the collection in the base. UpdateFromProxy copies the proxy's
 * current list into the base.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Utilities.Point;

namespace CalibrationBridge
{
	internal class MeasurementPointListAdapter : MeasurementParameterPointList, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		public MeasurementPointListAdapter(IMeasurementParameterProxy proxy)
		{
			ProxyObject = proxy;
		}

		public IMeasurementParameterProxy ProxyObject
		{
			get
			{
				return this.proxyObject;
			}
			// Unlike in the other adapters, this setter is public, so the adapter can be pointed
			// at a different proxy after construction.
			set
			{
				this.proxyObject = value;
			}
		}

		public override ICollection<Spherical3DPoint> PointList
		{
			get
			{
				List<Spherical3DPoint> points = new List<Spherical3DPoint>();
				using (Spherical3DPointVector.Spherical3DPointVectorEnumerator enumerator = IMeasurementParameterProxy.getMeasurementParameterPointList(ProxyObject).getPointList().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Spherical3DPointProxy pointProxy = enumerator.Current;
						points.Add(new Spherical3DPoint(pointProxy.getHorizontalAngle(), pointProxy.getVerticalAngle(), pointProxy.getSlopeDistance()));
					}
				}
				return points;
			}
			set
			{
				base.PointList = value;
				Spherical3DPointVector vector = new Spherical3DPointVector();
				List<Spherical3DPointProxy> pointProxies = new List<Spherical3DPointProxy>();
				// A null collection stores null in the base and sends an empty vector to the
				// proxy. A collection of two points, for example, becomes two point proxies in the
				// vector.
				if (value != null)
				{
					using (IEnumerator<Spherical3DPoint> enumerator = value.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Spherical3DPoint point = enumerator.Current;
							Spherical3DPointProxy pointProxy = new Spherical3DPointProxy(point.HorizontalAngle, point.VerticalAngle, point.SlopeDistance);
							pointProxies.Add(pointProxy);
							vector.Add(pointProxy);
						}
					}
				}
				IMeasurementParameterProxy.getMeasurementParameterPointList(ProxyObject).setPointList(vector);
				pointProxies.Clear();
			}
		}

		public void UpdateFromProxy()
		{
			base.PointList = PointList;
		}
	}
}
