using TorvaDor.Connection;
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	/// <summary>
	/// USB settings whose vendor and product ids are mirrored into the native USB settings proxy on
	/// every set.
	/// </summary>
	internal class UsbConnectionParameterAdapter : ConnectionParameterUSBSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private ICommunicator _communicator;
		private CommunicatorProxy _connectionProxy;

		public UsbConnectionParameterAdapter( IConnectionParameterProxy proxyObject ) {
			ProxyObject = proxyObject;
			UpdateFromProxy();
		}

		public IConnectionParameterProxy ProxyObject { get; private set; }

		private IConnectionParameterUSBSettingsProxy UsbProxy {
			get {
				return IConnectionParameterProxy.getUSBSettings( ProxyObject );
			}
		}

		public override ICommunicator Communicator {
			get {
				return _communicator;
			}
			set {
				_communicator = value;
				_connectionProxy = new CommunicatorProxy( _communicator );
				UsbProxy.setCommunicator( _connectionProxy );
			}
		}

		public override int VendorId {
			get {
				return base.VendorId;
			}
			set {
				base.VendorId = value;
				UsbProxy.setVendorId( value );
			}
		}

		public override int ProductId {
			get {
				return base.ProductId;
			}
			set {
				base.ProductId = value;
				UsbProxy.setProductId( value );
			}
		}

		/// <summary>
		/// Writes to base properties so that reading from the proxy does not write the same values
		/// straight back to it.
		/// </summary>
		public void UpdateFromProxy() {
			base.VendorId = UsbProxy.getVendorId();
			base.ProductId = UsbProxy.getProductId();
		}
	}
}
