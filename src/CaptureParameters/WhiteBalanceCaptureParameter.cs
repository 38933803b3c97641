/*
 * Adapts a driver-side capture-parameter proxy to the public white-balance interface. Nothing is
 * cached locally. Each member fetches the white-balance view of the held proxy and calls it
 * directly. Enum values cross the boundary through the private mapping table, in both directions.
 */
namespace CaptureParameters {
	internal class WhiteBalanceCaptureParameter : TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy> {
		private readonly TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy proxyObject;

		public WhiteBalanceCaptureParameter(TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy proxy) {
			proxyObject = proxy;
		}

		/// <summary>
		/// The type is fixed at WhiteBalance and does not depend on the proxy.
		/// </summary>
		public TorvaDor.Interfaces.Vision.CaptureParameter.CaptureParameterType Type { get { return TorvaDor.Interfaces.Vision.CaptureParameter.CaptureParameterType.WhiteBalance; } }

		#region ICaptureParameterWhiteBalance Members
		public System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Vision.Image.WhiteBalanceType> ListSupportedWhiteBalanceTypes() {
			// This is an iterator, so the driver is queried only when enumeration starts. Each
			// proxy value is translated back to the public enum as it is yielded.
			foreach (var proxy in TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).listSupportedWhiteBalanceTypes()) {
				yield return WhiteBalanceTypeMap.Map.MapValueToKey(proxy);
			}
		}

		public bool IsSupported(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType whiteBalanceType) {
			// The public value is converted to its proxy counterpart before the driver decides
			// support.
			return TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).isSupported(WhiteBalanceTypeMap.Map.MapKeyToValue(whiteBalanceType));
		}

		/// <summary>
		/// Reads map proxy to public, and writes map public to proxy. Every access goes through to
		/// the driver.
		/// </summary>
		public TorvaDor.Interfaces.Vision.Image.WhiteBalanceType WhiteBalanceType {
			get { return WhiteBalanceTypeMap.Map.MapValueToKey(TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).getWhiteBalanceType()); }
			set { TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).setWhiteBalanceType(WhiteBalanceTypeMap.Map.MapKeyToValue(value)); }
		}

		public TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy ProxyObject { get { return proxyObject; } }

		/// <summary>
		/// It is left empty because the class holds no state beyond the proxy reference, so there
		/// is nothing to refresh.
		/// </summary>
		public void UpdateFromProxy() { }

		/// <summary>
		/// Pairs five public white-balance values with their proxy counterparts. MapKeyToValue goes
		/// from public to proxy, and MapValueToKey goes from proxy to public.
		/// </summary>
		private class WhiteBalanceTypeMap : TorvaDor.DriverCommon.MappingTable<WhiteBalanceTypeMap, TorvaDor.Interfaces.Vision.Image.WhiteBalanceType, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy> {
			protected override void Fill() {
				base.Add(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Automatic, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy.WBT_Automatic);
				base.Add(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Cloudy, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy.WBT_Cloudy);
				base.Add(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Daylight, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy.WBT_Daylight);
				base.Add(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.LightBulb, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy.WBT_LightBulb);
				base.Add(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Neon, TorvaDor.DriverProxy.Vision.Wrapper.WhiteBalanceTypeProxy.WBT_Neon);
			}
		}
		#endregion
	}
}
