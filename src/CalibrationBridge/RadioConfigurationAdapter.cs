/*
 * Wraps a device radio configuration proxy as a radio configuration value. The constructor fills
 * the base with the mode and with the channel and network-id limits and current values read from
 * the proxy. Each setter stores the value in the base and then pushes it to the proxy.
 */
namespace CalibrationBridge 
{
	internal class RadioConfigurationAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS.RadioConfiguration, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy>
	{
		public override int Channel
		{
			get
			{
				return base.Channel;
			}
			set
			{
				base.Channel = value;
				this.ProxyObject.SetChannel(value);
			}
		}
		
		public override int NetworkId
		{
			get
			{
				return base.NetworkId;
			}
			set
			{
				base.NetworkId = value;
				this.ProxyObject.SetNetworkId(value);
			}
		}
		
		public TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy ProxyObject
		{
			get
			{
				return this.proxyObject;
			}
			private set
			{
				this.proxyObject = value;
			}
		}
		
		/// <summary>
		/// Left empty, so values are read from the proxy only once, in the constructor.
		/// </summary>
		public void UpdateFromProxy()
		{
		}

		public RadioConfigurationAdapter(TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy proxy, TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode radioMode) : base(radioMode, proxy.GetChannelMin(), proxy.GetChannelMax(), proxy.GetNetworkIdMin(), proxy.GetNetworkIdMax(), proxy.GetChannel(), proxy.GetNetworkId())
		{
			this.ProxyObject = proxy;
		}

		private TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy proxyObject;
	}
}
