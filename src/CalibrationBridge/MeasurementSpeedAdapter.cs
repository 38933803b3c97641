/*
 * Adapts the mode sub-parameter of a measurement-parameter proxy as a MeasurementParameterSpeed
 * and translates between MeasurementMode and MeasurementModeProxy through a nested mapping table.
 * The constructor reads nothing from the proxy, so the base mode keeps its base-class value until
 * UpdateFromProxy is called. The Mode setter stores the value locally and then sends the mapped
 * proxy value.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
	internal class MeasurementSpeedAdapter : MeasurementParameterSpeed, IProxyObjectHolder<IMeasurementParameterProxy>
	{
		private IMeasurementParameterProxy proxyObject;

		public MeasurementSpeedAdapter(IMeasurementParameterProxy proxy)
		{
			ProxyObject = proxy;
		}

		public override MeasurementMode Mode
		{
			get
			{
				return base.Mode;
			}
			set
			{
				base.Mode = value;
				IMeasurementParameterProxy.getMeasurementParameterMode(ProxyObject).setMode(MeasurementModeTable.Map.MapKeyToValue(value));
			}
		}

		public IMeasurementParameterProxy ProxyObject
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

		public void UpdateFromProxy()
		{
			base.Mode = MeasurementModeTable.Map.MapValueToKey(IMeasurementParameterProxy.getMeasurementParameterMode(ProxyObject).getMode());
		}

		private class MeasurementModeTable : MappingTable<MeasurementModeTable, MeasurementMode, MeasurementModeProxy>
		{
			public MeasurementModeTable()
			{
			}

			/// <summary>
			/// Only Coarse and Fine are entered, mapped to MM_Coarse and MM_Fine.
			/// </summary>
			protected override void Fill()
			{
				base.Add(MeasurementMode.Coarse, MeasurementModeProxy.MM_Coarse);
				base.Add(MeasurementMode.Fine, MeasurementModeProxy.MM_Fine);
			}
		}
	}
}
