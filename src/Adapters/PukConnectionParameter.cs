/*
 * Wraps a PUK connection parameter around its bridge proxy. The PUK is loaded from the proxy's PUK
 * settings on construction, and every later assignment is forwarded to them.
 */
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	internal class PukConnectionParameter : ConnectionParameterPuk, IProxyObjectHolder<IConnectionParameterProxy> {
		private readonly IConnectionParameterProxy _proxyObject;

		public PukConnectionParameter( IConnectionParameterProxy proxyObject ) {
			_proxyObject = proxyObject;
			UpdateFromProxy();
		}

		public override string Puk {
			get {
				return base.Puk;
			}
			set {
				base.Puk = value;
				IConnectionParameterProxy.getPukSettings( ProxyObject ).setPuk( value );
			}
		}

		/// <summary>
		///     Returns the Proxy associated with this Connection Parameter
		/// </summary>
		public IConnectionParameterProxy ProxyObject {
			get {
				return _proxyObject;
			}
		}

		public void UpdateFromProxy() {
			// Writes base.Puk directly so the value read from the proxy is not sent back to it
			// through the override setter.
			base.Puk = IConnectionParameterProxy.getPukSettings( ProxyObject ).getPuk();
		}
	}
}
