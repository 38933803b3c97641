using TorvaDor.Connection;
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	/// <summary>
	/// Wi-Fi settings whose port and host are mirrored into the native Wi-Fi settings proxy on every
	/// set.
	/// </summary>
	internal class WifiConnectionParameterAdapter : ConnectionParameterWifiSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private ICommunicator _communicator;
		private CommunicatorProxy _connectionProxy;

		public WifiConnectionParameterAdapter( IConnectionParameterProxy proxyObject ) {
			ProxyObject = proxyObject;
			UpdateFromProxy();
		}

		public IConnectionParameterProxy ProxyObject { get; private set; }

		private IConnectionParameterWifiSettingsProxy WifiProxy {
			get {
				return IConnectionParameterProxy.getWifiSettings( ProxyObject );
			}
		}

		public override ICommunicator Communicator {
			get {
				return _communicator;
			}
			set {
				_communicator = value;
				_connectionProxy = new CommunicatorProxy( _communicator );
				WifiProxy.setCommunicator( _connectionProxy );
			}
		}

		public override int Port {
			get {
				return base.Port;
			}
			set {
				base.Port = value;
				WifiProxy.setTCPIPPort( value );
			}
		}

		public override string Host {
			get {
				return base.Host;
			}
			set {
				base.Host = value;
				WifiProxy.setIPV4Address( value ?? string.Empty );
			}
		}

		/// <summary>
		/// Writes to base properties so that reading from the proxy does not write the same values
		/// straight back to it.
		/// </summary>
		public void UpdateFromProxy() {
			base.Port = WifiProxy.getTCPIPPort();
			base.Host = WifiProxy.getIPV4Address();
		}
	}
}
