/*
 * Wraps a PIN connection parameter around its bridge proxy; setting Pin stores it in the base and
 * forwards it to the proxy's PIN settings.
 */
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	internal class PinConnectionParameter : ConnectionParameterPin, IProxyObjectHolder<IConnectionParameterProxy> {
		private readonly IConnectionParameterProxy _proxyObject;

		/// <summary>
		/// Only stores the proxy; the base Pin is filled from it when UpdateFromProxy is called.
		/// </summary>
		public PinConnectionParameter( IConnectionParameterProxy proxyObject ) {
			_proxyObject = proxyObject;
		}

		/// <summary>
		///     Returns the Proxy associated with this Connection Parameter
		/// </summary>
		public IConnectionParameterProxy ProxyObject {
			get {
				return _proxyObject;
			}
		}

		public override string Pin {
			get {
				return base.Pin;
			}
			set {
				base.Pin = value;

				IConnectionParameterProxy.getPinSettings( ProxyObject ).setPin( value );
			}
		}

		public void UpdateFromProxy() {
			base.Pin = IConnectionParameterProxy.getPinSettings( ProxyObject ).getPin();
		}
	}
}
