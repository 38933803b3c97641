/*
 * Specializes CalibrationStep for automatic steps. It adds AutomaticAction, which gets the
 * automatic view of the same step proxy and maps its action through a six-entry table of automatic
 * actions and their proxy values.
 */
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationStepAutomatic : CalibrationStep, ICalibrationStepAutomatic
	{
		/// <summary>
		/// Constructor for generated subtypes.
		/// </summary>
		public CalibrationStepAutomatic(ProxySensor proxySensor, ICalibrationStepProxy proxyObject)
			: base(proxySensor, proxyObject)
		{ }
	
		/// <summary>
		/// The automatic view is requested from the proxy on every read, so the value always
		/// reflects the proxy's current action.
		/// </summary>
		public AutomaticAction AutomaticAction
		{
			get
			{
				return AutomaticActionMap.Map.MapValueToKey(ICalibrationStepProxy.getCalibrationStepAutomatic(this.ProxyObject).getAutomaticAction());
			}
		}


		/// <summary>
		/// Unlike the manual and step-type tables, this one is public, so code outside the class
		/// can map automatic actions too.
		/// </summary>
		public class AutomaticActionMap : MappingTable<AutomaticActionMap, AutomaticAction, AutomaticActionProxy>
		{
			protected override void Fill()
			{
				Add(AutomaticAction.ChangeFace, AutomaticActionProxy.AA_ChangeFace);
				Add(AutomaticAction.Measure, AutomaticActionProxy.AA_Measure);
				Add(AutomaticAction.AimToTarget, AutomaticActionProxy.AA_AimToTarget);
				Add(AutomaticAction.CalibrateTilt, AutomaticActionProxy.AA_CalibrateTilt);
				Add(AutomaticAction.Initiate, AutomaticActionProxy.AA_Initiate);
				Add(AutomaticAction.ApplyResult, AutomaticActionProxy.AA_ApplyResult);
			}
		}
	}
}
