/*
 * Exposes PIN and PUK access for a connected ProxySensor by forwarding to an
 * ISsiAuthenticationProxy obtained from the interface proxy. The connection state is checked once
 * when the adapter is built and again before every call. Any state other than Connected throws
 * NotConnectedException before the proxy is touched.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.Authentication;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;

namespace Adapters
{
	/// Wrapper for the class ISsiAuthenticationProxy.
	class SsiAuthenticationAdapter: SsiAuthenticationBase
	{
		private readonly ProxySensor _sensor;
		private readonly ISsiAuthenticationProxy _authenticationProxy;

		private readonly object _sendObject = new object();

		public SsiAuthenticationAdapter(ProxySensor instrument, ISsiInterfaceProxy interfaceProxy)
		{
			_sensor = instrument;
			// The check comes before the proxy lookup, so no authentication proxy is obtained for
			// a sensor that is not connected.
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			_authenticationProxy = ISsiAuthenticationProxy.getAuthentication(interfaceProxy);
		}

		/// Forwards the call to the proxy class.
		public override void SetAuthenticationPin(string pin)
		{
			// The connection is checked again on each call, because the sensor may have
			// disconnected after construction. The PIN is passed through unchanged.
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			_authenticationProxy.setAuthenticationPin(pin);
		}

		/// Forward the call to the proxy class.
		public override string GetAuthenticationPin()
		{
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			return _authenticationProxy.getAuthenticationPin();
		}
		
		/// Forwards the call to the proxy class.
		public override string GetAuthenticationPuk()
		{
			if (_sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			return _authenticationProxy.getAuthenticationPuk();
		}
	}
}
