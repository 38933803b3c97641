/*
 * Mirrors TCP/IP connection settings between the base parameter and its bridge proxy. The
 * constructor pulls port and host from the proxy. The Port and Host setters store locally and push
 * to the proxy when one is set. Communicator is wrapped in a new CommunicatorProxy that is handed
 * to the TCP/IP settings.
 */
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	internal class IpConnectionParameter : ConnectionParameterIPSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private ICommunicator _communicator;
		private CommunicatorProxy _connectionProxy;
		private IConnectionParameterProxy _proxyObject;

		public IpConnectionParameter( IConnectionParameterProxy proxyObject ) {
			ProxyObject = proxyObject;
			UpdateFromProxy();
		}

		/// <summary>
		///     Returns the Proxy associated with this Connection Parameter
		/// </summary>
		public IConnectionParameterProxy ProxyObject {
			get {
				return _proxyObject;
			}
			private set {
				_proxyObject = value;
			}
		}

		public override ICommunicator Communicator {
			get {
				return _communicator;
			}
			set {
				_communicator = value;
				_connectionProxy = new CommunicatorProxy( _communicator );
				IConnectionParameterProxy.getTCPIPSettings( ProxyObject ).setCommunicator( _connectionProxy );
			}
		}

		public override int Port {
			get {
				return base.Port;
			}
			set {
				base.Port = value;

				if ( ProxyObject != null ) {
					IConnectionParameterProxy.getTCPIPSettings( ProxyObject ).setTCPIPPort( value );
				}
			}
		}

		public override string Host {
			get {
				return base.Host;
			}
			set {
				base.Host = value;
				if ( ProxyObject != null ) {
					// A null host reaches the proxy as an empty string, while base.Host keeps
					// null.
					IConnectionParameterProxy.getTCPIPSettings( ProxyObject ).setIPV4Address( value ?? string.Empty );
				}
			}
		}

		private static IConnectionParameterTCPIPSettingsProxy GetTCPIPSettingsProxy( IConnectionParameterProxy proxyObject ) {
			return IConnectionParameterProxy.getTCPIPSettings( proxyObject );
		}

		/// <summary>
		/// Assigns base.Port and base.Host directly rather than through the overrides, so loading
		/// values from the proxy does not write them straight back.
		/// </summary>
		public void UpdateFromProxy() {
			base.Port = GetTCPIPSettingsProxy( ProxyObject ).getTCPIPPort();
			base.Host = GetTCPIPSettingsProxy( ProxyObject ).getIPV4Address();
		}
	}
}
