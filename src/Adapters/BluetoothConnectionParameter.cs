/*
 * Keeps a Bluetooth connection parameter and its bridge proxy in step. The constructor reads the
 * proxy's address into a cached parameter. The BluetoothParameter setter writes addresses back to
 * the proxy, and the getter refreshes an address-type cache from the proxy before returning it.
 * Assigning Communicator wraps it in a new CommunicatorProxy and registers that wrapper with the
 * proxy's Bluetooth settings.
 */
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Connection;
using TorvaDor.DriverProxy.Common.Wrapper;

using TorvaDor.Core;

namespace Adapters
{
	internal class BluetoothConnectionParameter : ConnectionParameterBluetoothSocketSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private ICommunicator _communicator;
		private ICommunicatorProxy _connectionProxy;
		private IBluetoothParameter _bluetoothParameter;
		private IConnectionParameterProxy _proxyObject;

		public BluetoothConnectionParameter( IConnectionParameterProxy connectionProxy ) {
			ProxyObject = connectionProxy;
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

		private IConnectionParameterBluetoothSettingsProxy BluetoothProxy {
			get {
				return IConnectionParameterProxy.getBluetoothSettings( ProxyObject );
			}
		}

		/// <summary>
		/// The getter overwrites the cached parameter's Address with the proxy's current value, so
		/// callers see changes made on the proxy side. A COM-port parameter is returned unchanged.
		/// </summary>
		public override IBluetoothParameter BluetoothParameter {
			get {
				if ( _bluetoothParameter != null && _bluetoothParameter.Type == BluetoothParameterType.kAddress ) {
					( (IBluetoothParameterAddress)_bluetoothParameter ).Address = BluetoothProxy.getAddress();
				}

				return _bluetoothParameter;
			}
			set {
				_bluetoothParameter = value;

				if ( _bluetoothParameter != null && _bluetoothParameter.Type == BluetoothParameterType.kAddress ) {
					BluetoothProxy.setAddress( ( (IBluetoothParameterAddress)_bluetoothParameter ).Address ?? string.Empty );
				}
				else if ( _bluetoothParameter != null && _bluetoothParameter.Type == BluetoothParameterType.kComPort ) {
					string address = BluetoothSerialPort.PortToAddress( ( (IBluetoothParameterComPort)_bluetoothParameter ).Port );
					if ( !string.IsNullOrEmpty( address ) ) {
						BluetoothProxy.setAddress( address );
					}
				}
			}
		}

		public override ICommunicator Communicator {
			get {
				return _communicator;
			}
			set {
				_communicator = value;
				_connectionProxy = new CommunicatorProxy( _communicator );
				IConnectionParameterProxy.getBluetoothSettings( ProxyObject ).setCommunicator( _connectionProxy );
			}
		}

		public void UpdateFromProxy() {
			_bluetoothParameter = CreateBluetoothParameterInternal( BluetoothProxy.getAddress() );
		}
	}
}
