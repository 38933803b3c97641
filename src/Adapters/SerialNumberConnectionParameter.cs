/*
 * Wraps a serial-number connection parameter around its bridge proxy. Construction loads the
 * serial number from the proxy's serial-number settings. Each assignment to SerialNumber is stored
 * in the base and forwarded to the proxy.
 */
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

using TorvaDor.Connection;

namespace Adapters
{
	internal class SerialNumberConnectionParameter : ConnectionParameterSerialNumber, IProxyObjectHolder<IConnectionParameterProxy> {
		private readonly IConnectionParameterProxy _proxyObject;

		public SerialNumberConnectionParameter( IConnectionParameterProxy proxyObject ) {
			_proxyObject = proxyObject;
			UpdateFromProxy();
		}

		public override string SerialNumber {
			get {
				return base.SerialNumber;
			}
			set {
				base.SerialNumber = value;
				IConnectionParameterProxy.getSerialNumberSettings( ProxyObject ).setSerialNumber( value );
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

		/// <summary>
		/// Goes through base.SerialNumber so the loaded value is not pushed back to the proxy.
		/// </summary>
		public void UpdateFromProxy() {
			base.SerialNumber = IConnectionParameterProxy.getSerialNumberSettings( ProxyObject ).getSerialNumber();
		}
	}
}
