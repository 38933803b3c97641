/*
 * Exposes a sensor's power sources through a proxy power interface, checking that the sensor is
 * online at construction and before each read. Every read turns proxy power-source objects into
 * InternalBattery, RadioBattery or ExternalPower values via ConvertCurrentPowerSource, whose
 * nested mapping tables translate charging, battery and external-power states. Change events go
 * through a listener bridge container built with the proxy's add and remove listener methods, and
 * the nested listener converts each proxy event and enqueues it on its event invoke queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Power;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces.Power;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace Adapters
{
		
		internal class SsiPower : SsiPowerBase
		{
			private readonly ProxySensor sensor;

			private readonly ISsiPowerProxy proxyPower;

			/// <summary>
			/// Created in the constructor with the proxy's add and remove listener methods, and
			/// event subscriptions are forwarded to it.
			/// </summary>
			private readonly ListenerBridgeContainer<PowerSourceEventArgs, PowerSourceListener> currentPowerSourceChanged;

			public override IPowerSource CurrentPowerSource
			{
				get
				{
					if (sensor.ConnectionState != ConnectionState.Online)
					{
						throw new NotConnectedException();
					}
					// The converted source is also stored in the base property, so each get
					// overwrites it with a fresh read from the proxy.
					base.CurrentPowerSource = ConvertCurrentPowerSource(proxyPower.getCurrentPowersource());
					return base.CurrentPowerSource;
				}
			}

			public override event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged
			{
				add
				{
					currentPowerSourceChanged.Add(value);
				}
				remove
				{
					currentPowerSourceChanged.Remove(value);
				}
			}

			class ChargingStateMap : MappingTable<ChargingStateMap, BatteryChargingState, BatteryChargingStateProxy>
			{
				protected override void Fill()
				{
					Add(BatteryChargingState.Charging, BatteryChargingStateProxy.BCS_Charging);
					Add(BatteryChargingState.NotCharging, BatteryChargingStateProxy.BCS_NotCharging);
					Add(BatteryChargingState.NotSupported, BatteryChargingStateProxy.BCS_NotSupported);
				}
			}

			class StateMap : MappingTable<StateMap, BatteryState, BatteryStateProxy>
			{
				protected override void Fill()
				{
					Add(BatteryState.Critical, BatteryStateProxy.BS_Critical);
					Add(BatteryState.Low, BatteryStateProxy.BS_Low);
					Add(BatteryState.Ok, BatteryStateProxy.BS_Ok);
					Add(BatteryState.Unknown, BatteryStateProxy.BS_Unknown);
				}
			}

			class ExternalStateMap : MappingTable<ExternalStateMap, ExternalPowerState, ExternalPowerStateProxy>
			{
				protected override void Fill()
				{
					Add(ExternalPowerState.Critical, ExternalPowerStateProxy.EPS_Critical);
					Add(ExternalPowerState.Ok, ExternalPowerStateProxy.EPS_Ok);
					Add(ExternalPowerState.Unknown, ExternalPowerStateProxy.EPS_Unknown);
				}
			}

			public SsiPower(ProxySensor sensor, ISsiInterfaceProxy interfaceProxy)
			{
				this.sensor = sensor;
				// The online check comes before getSsiPower, so no proxy power object is fetched
				// for an offline sensor.
				if (this.sensor.ConnectionState != ConnectionState.Online)
				{
					throw new NotConnectedException();
				}
				proxyPower = ISsiPowerProxy.getSsiPower(interfaceProxy);
				currentPowerSourceChanged = new ListenerBridgeContainer<PowerSourceEventArgs, PowerSourceListener>(sensor, proxyPower.addCurrentPowerSourceChangedListener, proxyPower.removeCurrentPowerSourceChangedListener);
			}

			private static IPowerSource ConvertCurrentPowerSource(IPowerSourceProxy currentPower)
			{
				// The proxy's type tag picks which typed accessor is used. Level and mapped states
				// come from that accessor, while external power carries only a state and no level.
				switch (currentPower.getPowerSourceType())
				{
				case PowerSourceTypeProxy.PST_InternalBattery:
				{
					IInternalBatteryProxy internalBattery = IPowerSourceProxy.getInternalBattery(currentPower);
					return new InternalBattery("Internal Battery", internalBattery.getLevel(), ChargingStateMap.Map.MapValueToKey(internalBattery.getBatteryChargingState()), StateMap.Map.MapValueToKey(internalBattery.getBatteryState()));
				}
				case PowerSourceTypeProxy.PST_RadioBattery:
				{
					IRadioBatteryProxy radioBattery = IPowerSourceProxy.getRadioBattery(currentPower);
					return new RadioBattery("Radio Battery", radioBattery.getLevel(), ChargingStateMap.Map.MapValueToKey(radioBattery.getBatteryChargingState()), StateMap.Map.MapValueToKey(radioBattery.getBatteryState()));
				}
				case PowerSourceTypeProxy.PST_ExternalPower:
				{
					IExternalPowerProxy externalPower = IPowerSourceProxy.getExternalPower(currentPower);
					return new ExternalPower("External Power", ExternalStateMap.Map.MapValueToKey(externalPower.getExternalPowerState()));
				}
				default:
					// Any power-source type beyond the three handled cases is rejected.
					throw new ArgumentOutOfRangeException();
				}
			}

			public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
			{
				if (sensor.ConnectionState != ConnectionState.Online)
				{
					throw new NotConnectedException();
				}
				// ToList converts every source eagerly at call time, and the type filter then
				// keeps only sources of TPowerSource. For example, asking for RadioBattery when
				// the sensor reports an internal and a radio battery yields just the radio one.
				return (from p in proxyPower.getPowerSources().Select(SsiPower.ConvertCurrentPowerSource).ToList()
					where p is TPowerSource
					select p).Cast<TPowerSource>();
			}

			class PowerSourceListener : ICurrentPowerSourceChangedListenerProxy, IListenerBridge<PowerSourceEventArgs>
			{
				public IEventInvokeQueue<PowerSourceEventArgs> EventInvokeQueue { get; set; }
				
				public EventHandler<PowerSourceEventArgs> EventHandler { get; set; }
				
				public override void onCurrentPowerSourceChanged(PowerSourceEventProxy powerSourceEvent)
				{
					IEventInvokeQueue<PowerSourceEventArgs> eventInvokeQueue = EventInvokeQueue;
					// With no queue attached, the event is dropped without converting the power
					// source.
					bool flag = eventInvokeQueue == null;
					if (flag)
					{
						return;
					}
					eventInvokeQueue.Enqueue(new PowerSourceEventArgs(ConvertCurrentPowerSource(powerSourceEvent.getPowerSource())));
				}
			}
		}
	
}
