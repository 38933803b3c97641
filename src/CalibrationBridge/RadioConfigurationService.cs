/*
 * Gives access to the radio configuration of a connected total station by forwarding to an SSI
 * radio configuration proxy fetched at construction. Every method first checks the sensor's
 * connection state and throws NotConnectedException when it is not connected. Radio modes are
 * translated through RadioModeMap in both directions. Configurations are returned wrapped in
 * RadioConfigurationAdapter, so SetRadioConfiguration can get their proxy object back and hand it
 * to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalibrationBridge 
{
	internal class RadioConfigurationService : TorvaDor.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS.SsiRadioConfigurationTSBase
	{
		/// <summary>
		/// Lists only two pairs, single and base, linking the public RadioMode to the proxy's
		/// RadioModeProxy.
		/// </summary>
		private class RadioModeMap : TorvaDor.DriverCommon.MappingTable<RadioConfigurationService.RadioModeMap, TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy>
		{
			protected override void Fill()
			{
				base.Add(TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode.RadioModeSingle, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy.RM_Single);
				base.Add(TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode.RadioModeBase, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy.RM_Base);
			}

			public RadioModeMap()
			{
			}
		}

		public override IEnumerable<TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode> ListSupportedRadioModes()
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			// The proxy list is fetched now, but Select is lazy. Each mode is mapped only when the
			// caller enumerates the result, and the connection check above is not repeated then.
			return radioConfigurationProxy.listSupportedRadioModes().Select(delegate (TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy proxyValue) {
				return ((TorvaDor.DriverCommon.MappingTable<RadioConfigurationService.RadioModeMap, TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy>.Map).MapValueToKey(proxyValue));
			});
		}

		public override TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.IRadioConfigurationTS CreateRadioConfiguration(TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode radioMode)
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			// The device creates the configuration for the mapped proxy mode. The adapter is given
			// the caller's mode rather than reading it back from the proxy.
			return new RadioConfigurationAdapter(this.radioConfigurationProxy.createRadioConfiguration(((TorvaDor.DriverCommon.MappingTable<RadioConfigurationService.RadioModeMap, TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy>.Map).MapKeyToValue(radioMode))), radioMode);
		}

		public override TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.IRadioConfigurationTS GetRadioConfiguration()
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy configurationProxy = this.radioConfigurationProxy.getRadioConfiguration();
			// No mode comes from the caller here, so it is read from the device proxy and mapped
			// back to the public enum.
			return new RadioConfigurationAdapter(configurationProxy, (TorvaDor.DriverCommon.MappingTable<RadioConfigurationService.RadioModeMap, TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.RadioMode, TorvaDor.DriverProxy.TotalStation.Wrapper.RadioModeProxy>.Map).MapValueToKey(configurationProxy.GetRadioMode()));
		}
		
		public override void SetRadioConfiguration(TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.IRadioConfigurationTS radioConfiguration)
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			if (radioConfiguration == null)
				throw new ArgumentNullException();
			
			// Only configurations that hold a radio configuration proxy, such as
			// RadioConfigurationAdapter, can be sent. Any other implementation makes the cast
			// yield null and is rejected below.
			TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy> configurationHolder = radioConfiguration as TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.IRadioConfigurationTSProxy>;
			
			if (configurationHolder == null)
				throw new ArgumentException("Unknown Radio Configuration", "radioConfiguration");
			
			// The configuration is stored before the device call, so it is kept even if
			// setRadioConfiguration throws.
			this.currentRadioConfiguration = radioConfiguration;
			this.radioConfigurationProxy.setRadioConfiguration(configurationHolder.ProxyObject);
		}
		
		public RadioConfigurationService(ProxyTotalStation sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			// The sensor is stored first, and the connection is checked before the proxy is
			// fetched. A disconnected sensor therefore stops construction before any proxy call.
			if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			this.radioConfigurationProxy = TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiRadioConfigurationTSProxy.getSsiRadioConfiguration(interfaceProxy);
		}

		private readonly TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiRadioConfigurationTSProxy radioConfigurationProxy;
		private readonly ProxyTotalStation sensor;
		private TorvaDor.Interfaces.TotalStation.RadioConfigurationTS.IRadioConfigurationTS currentRadioConfiguration;
	}
}
