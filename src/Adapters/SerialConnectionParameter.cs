/*
 * Mirrors serial port settings between the base parameter and its bridge proxy. The constructor
 * loads the port number from the proxy, and the Port setter pushes changes when a proxy is
 * present. Communicator is wrapped in a proxy chosen by its type and registered with the serial
 * settings.
 */
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	internal class SerialConnectionParameter : ConnectionParameterSerialSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private ICommunicator _communicator;
		private ICommunicatorProxy _connectionProxy;
		private IConnectionParameterProxy _proxyObject;

		public SerialConnectionParameter( IConnectionParameterProxy proxyObject ) {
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

				// A communicator implementing ISerialCommunicator gets the serial-specific
				// wrapper. Any other value, including null, falls back to the generic
				// CommunicatorProxy.
				if ( _communicator is ISerialCommunicator ) {
					_connectionProxy = new SerialCommunicatorProxy( _communicator as ISerialCommunicator );
				}
				else {
					_connectionProxy = new CommunicatorProxy( _communicator );
				}

				IConnectionParameterProxy.getSerialSettings( ProxyObject ).setCommunicator( _connectionProxy );
			}
		}

		public override int Port {
			get {
				return base.Port;
			}
			set {
				base.Port = value;

				if ( ProxyObject != null ) {
					IConnectionParameterProxy.getSerialSettings( ProxyObject ).setPort( value );
				}
			}
		}

		private static IConnectionParameterSerialSettingsProxy GetSerialSettingsProxy(
			IConnectionParameterProxy proxyObject ) {
			return IConnectionParameterProxy.getSerialSettings( proxyObject );
		}

		/// <summary>
		/// Sets base.Port directly so reading from the proxy does not trigger the override's write
		/// back.
		/// </summary>
		public void UpdateFromProxy() {
			base.Port = GetSerialSettingsProxy( ProxyObject ).getPort();
		}
	}
}
