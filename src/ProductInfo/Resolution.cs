/*
 * Wraps scanner resolution proxies as managed resolution objects. The two preset classes translate
 * between managed PresetType values and proxy enum values through a private two-way table, and
 * they read or write the preset on the proxy at each access. The spatial class forwards interval
 * and range reads to the proxy. Sublevel state stays local to the preset classes and never reaches
 * the proxy.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.Interfaces.Scanner;

namespace ProductInfo
{
	internal class PresetSpeedResolution : ResolutionSpeedBridge, IResolutionPreset, IScanResolution, IEquatable<IScanResolution>
	{
		/// <summary>
		/// Four one-to-one pairs let MapKeyToValue and MapValueToKey work in either direction; a
		/// new preset type must be added here and in the table of PresetAnglesResolution.
		/// </summary>
		private class PresetTypeMap : MappingTable<PresetTypeMap, PresetType, PresetTypeProxy>
		{
			protected override void Fill()
			{
				Add(PresetType.Coarse, PresetTypeProxy.PresetType_Coarse);
				Add(PresetType.Standard, PresetTypeProxy.PresetType_Standard);
				Add(PresetType.Fine, PresetTypeProxy.PresetType_Fine);
				Add(PresetType.SuperFine, PresetTypeProxy.PresetType_SuperFine);
			}
		}

		private IEnumerable<int> ResolutionSublevel;

		private int _mSubLevel;

		/// <summary>
		/// Fetched from the proxy on every access instead of being cached, so each preset read or
		/// write acts on the proxy's current preset object.
		/// </summary>
		private IResolutionPresetProxy ResolutionPreset
		{
			get
			{
				return IScanResolutionProxy.getResolutionPreset(ProxyObject);
			}
		}

		public override ResolutionType ResolutionType => ResolutionType.PresetSpeed;

		public IEnumerable<PresetType> ListSupportedPresetTypes
		{
			get
			{
				// The iterator is lazy: the proxy list is requested only when a caller starts
				// iterating, and again on each new iteration.
				PresetTypeVector presetTypeVector = ResolutionPreset.listSupportedPresetTypes();
				foreach (PresetTypeProxy item in presetTypeVector)
				{
					yield return PresetTypeMap.Map.MapValueToKey(item);
				}
			}
		}

		public PresetType PresetType
		{
			get
			{
				return PresetTypeMap.Map.MapValueToKey(ResolutionPreset.getPresetType());
			}
			set
			{
				ResolutionPreset.setPresetType(PresetTypeMap.Map.MapKeyToValue(value));
			}
		}

		public IEnumerable<int> ListSupportedSubLevel
		{
			get
			{
				return ResolutionSublevel;
			}
		}

		/// <summary>
		/// Stored only in this object: setting it does not reach the proxy, and nothing here checks
		/// it against ListSupportedSubLevel.
		/// </summary>
		public int SubLevel
		{
			get
			{
				return _mSubLevel;
			}
			set
			{
				_mSubLevel = value;
			}
		}

		public PresetSpeedResolution(IScanResolutionProxy iScanResolutionProxy)
			: base(iScanResolutionProxy)
		{
			// A one-element array holding 0, so ListSupportedSubLevel reports exactly one
			// sublevel, 0, which matches the initial SubLevel.
			ResolutionSublevel = new int[1];
			_mSubLevel = 0;
		}

		/// <summary>
		/// Checks run from cheapest to costliest. A PresetAnglesResolution fails the first check
		/// because it reports Preset, not PresetSpeed. An object with a matching type that is not
		/// an IResolutionPreset fails the second check. Only then does the base comparison run.
		/// </summary>
		bool IEquatable<IScanResolution>.Equals(IScanResolution other)
		{
			if (other.ResolutionType != ResolutionType)
			{
				return false;
			}
			if (!(other is IResolutionPreset otherPreset) || otherPreset.PresetType != PresetType)
			{
				return false;
			}
			return base.Equals(other);
		}
	}

	/// <summary>
	/// Same preset mapping as PresetSpeedResolution, but it reports ResolutionType.Preset and builds on
	/// the angular base, so the two never compare equal.
	/// </summary>
	internal class PresetAnglesResolution : AngularResolutionAdapter, IResolutionPreset, IScanResolution, IEquatable<IScanResolution>
	{
		private class PresetTypeMap : MappingTable<PresetTypeMap, PresetType, PresetTypeProxy>
		{
			protected override void Fill()
			{
				Add(PresetType.Coarse, PresetTypeProxy.PresetType_Coarse);
				Add(PresetType.Standard, PresetTypeProxy.PresetType_Standard);
				Add(PresetType.Fine, PresetTypeProxy.PresetType_Fine);
				Add(PresetType.SuperFine, PresetTypeProxy.PresetType_SuperFine);
			}
		}

		private IEnumerable<int> ResolutionSublevel;

		private int _mSubLevel;

		private IResolutionPresetProxy ResolutionPreset
		{
			get
			{
				return IScanResolutionProxy.getResolutionPreset(ProxyObject);
			}
		}

		public override ResolutionType ResolutionType => ResolutionType.Preset;

		public IEnumerable<PresetType> ListSupportedPresetTypes
		{
			get
			{
				PresetTypeVector presetTypeVector = ResolutionPreset.listSupportedPresetTypes();
				foreach (PresetTypeProxy item in presetTypeVector)
				{
					yield return PresetTypeMap.Map.MapValueToKey(item);
				}
			}
		}

		public IEnumerable<int> ListSupportedSubLevel
		{
			get
			{
				return ResolutionSublevel;
			}
		}

		public int SubLevel
		{
			get
			{
				return _mSubLevel;
			}
			set
			{
				_mSubLevel = value;
			}
		}

		public PresetType PresetType
		{
			get
			{
				return PresetTypeMap.Map.MapValueToKey(ResolutionPreset.getPresetType());
			}
			set
			{
				ResolutionPreset.setPresetType(PresetTypeMap.Map.MapKeyToValue(value));
			}
		}

		public PresetAnglesResolution(IScanResolutionProxy iScanResolutionProxy)
			: base(iScanResolutionProxy)
		{
			ResolutionSublevel = new int[1];
			_mSubLevel = 0;
		}

		/// <summary>
		/// The same order as in PresetSpeedResolution: resolution type, then preset, then the base
		/// comparison.
		/// </summary>
		bool IEquatable<IScanResolution>.Equals(IScanResolution other)
		{
			if (other.ResolutionType != ResolutionType)
			{
				return false;
			}
			if (!(other is IResolutionPreset otherPreset) || otherPreset.PresetType != PresetType)
			{
				return false;
			}
			return base.Equals(other);
		}
	}

	internal class SpatialResolution : TorvaDor.DriverCommon.Interfaces.Scanner.ResolutionSpatial, IProxyObjectHolder<IScanResolutionProxy>
	{
		private readonly IScanResolutionProxy iScanResolutionProxy;

		public override double IntervalInMeter
		{
			get
			{
				return ResolutionSpatialProxy.getIntervalInMeter();
			}
			set
			{
				// The local base copy is written before the proxy. The getter reads the proxy, so
				// if the proxy adjusts the value, callers see the proxy's value.
				base.IntervalInMeter = value;
				ResolutionSpatialProxy.setIntervalInMeter(value);
			}
		}

		public override double ResolutionMax
		{
			get
			{
				return ResolutionSpatialProxy.getResolutionMax();
			}
		}

		public override double ResolutionMin
		{
			get
			{
				return ResolutionSpatialProxy.getResolutionMin();
			}
		}

		public IScanResolutionProxy ProxyObject
		{
			get
			{
				return iScanResolutionProxy;
			}
		}

		private IResolutionSpatialProxy ResolutionSpatialProxy
		{
			get
			{
				return IScanResolutionProxy.getResolutionSpatial(ProxyObject);
			}
		}

		protected internal SpatialResolution(IScanResolutionProxy iScanResolutionProxy)
		{
			this.iScanResolutionProxy = iScanResolutionProxy;
			// Seeds the base interval from the proxy so the local copy starts in step with it.
			UpdateFromProxy();
		}

		/// <summary>
		/// Refreshes only the base interval copy; ResolutionMax and ResolutionMin are always read
		/// live from the proxy.
		/// </summary>
		public void UpdateFromProxy()
		{
			base.IntervalInMeter = ResolutionSpatialProxy.getIntervalInMeter();
		}
	}
}
