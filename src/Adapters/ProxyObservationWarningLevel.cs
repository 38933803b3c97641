/*
 * Adapts an observation warning level to a proxy object. The getter first refreshes the base value
 * from the proxy, and the setter stores the value locally and then pushes the mapped proxy value.
 * Both directions go through the nested two-entry mapping table.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.ObservationSettings;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces.ObservationSettings;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace Adapters
{
	internal class ProxyObservationWarningLevel : ObservationWarningLevel, IObservationSettings, IProxyObjectHolder<IObservationParameterProxy>
	{
		private readonly IObservationParameterProxy proxy;

		/// <summary>
		/// Re-fetched from ProxyObject on every access rather than cached in a field.
		/// </summary>
		private IObservationWarningLevelProxy ObservationWarningLevelProxy => IObservationWarningLevelProxy.getObservationWarningLevel(ProxyObject);

		public IObservationParameterProxy ProxyObject => proxy;

		public override WarningLevel WarningLevel
		{
			get
			{
				UpdateFromProxy();
				return base.WarningLevel;
			}
			set
			{
				base.WarningLevel = value;
				// The base value is set before the proxy call, so if the proxy call fails the
				// local value has already changed.
				ObservationWarningLevelProxy.setWarningLevel(WarningLevelMap.Map.MapKeyToValue(value));
			}
		}

		public ProxyObservationWarningLevel(IObservationParameterProxy proxy)
		{
			this.proxy = proxy;
		}

		public void UpdateFromProxy()
		{
			base.WarningLevel = WarningLevelMap.Map.MapValueToKey(ObservationWarningLevelProxy.getWarningLevel());
		}
		
		class WarningLevelMap : MappingTable<WarningLevelMap, WarningLevel, WarningLevelProxy>
		{
			protected override void Fill()
			{
				Add(WarningLevel.Low, WarningLevelProxy.ObservationWarningLevel_Low);
				Add(WarningLevel.Normal, WarningLevelProxy.ObservationWarningLevel_Normal);
			}
		}
	}
}
