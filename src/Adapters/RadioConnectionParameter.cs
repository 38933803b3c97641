/*
 * Mirrors radio settings between the base parameter and its bridge proxy. The constructor loads
 * channel, network id and their limits from the proxy, and the Channel and NetworkId setters push
 * new values when a proxy is present. This class only copies the minimum and maximum values in
 * from the proxy and never writes them back.
 */
using TorvaDor.DriverCommon.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	internal class RadioConnectionParameter : ConnectionParameterRadioCommonSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private IConnectionParameterProxy _proxyObject;

		public RadioConnectionParameter( IConnectionParameterProxy proxyObject ) {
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

		public override int Channel {
			get {
				return base.Channel;
			}
			set {
				base.Channel = value;

				if ( ProxyObject != null ) {
					IConnectionParameterProxy.getRadioSettings( ProxyObject ).setChannel( value );
				}
			}
		}

		public override int NetworkId {
			get {
				return base.NetworkId;
			}
			set {
				base.NetworkId = value;
				if ( ProxyObject != null ) {
					IConnectionParameterProxy.getRadioSettings( ProxyObject ).setNetworkId( value );
				}
			}
		}

		private static IConnectionParameterRadioSettingsProxy GetRadioSettingsProxy(
			IConnectionParameterProxy proxyObject ) {
			return IConnectionParameterProxy.getRadioSettings( proxyObject );
		}

		/// <summary>
		/// Refreshes all six values through the base setters, so nothing is echoed to the proxy.
		/// Each line fetches the radio settings proxy afresh rather than holding one reference.
		/// </summary>
		public void UpdateFromProxy() {
			base.Channel = GetRadioSettingsProxy( ProxyObject ).getChannel();

			base.ChannelMaximum = GetRadioSettingsProxy( ProxyObject ).getChannelMaximum();

			base.ChannelMinimum = GetRadioSettingsProxy( ProxyObject ).getChannelMinimum();

			base.NetworkId = GetRadioSettingsProxy( ProxyObject ).getNetworkId();

			base.NetworkIdMaximum = GetRadioSettingsProxy( ProxyObject ).getNetworkIdMaximum();

			base.NetworkIdMinimum = GetRadioSettingsProxy( ProxyObject ).getNetworkIdMinimum();
		}
	}
}
