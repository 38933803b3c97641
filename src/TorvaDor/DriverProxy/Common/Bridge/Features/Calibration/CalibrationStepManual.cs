/*
 * Specializes CalibrationStep for manual steps. It adds ManualAction, which reads the manual view
 * of the same step proxy and maps the proxy action through a private six-entry table back to
 * ManualAction.
 */
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationStepManual : CalibrationStep, ICalibrationStepManual
	{
		/// <summary>
		/// Constructor for generated subtypes.
		/// </summary>
		public CalibrationStepManual(ProxySensor proxySensor, ICalibrationStepProxy proxyObject)
			: base(proxySensor, proxyObject)
		{ }
	
		/// <summary>
		/// The manual view is fetched from the proxy each time, so nothing about the action is
		/// cached in the wrapper.
		/// </summary>
		public ManualAction ManualAction
		{
			get
			{
				return ManualActionMap.Map.MapValueToKey(ICalibrationStepProxy.getCalibrationStepManual(this.ProxyObject).getManualAction());
			}
		}

		private class ManualActionMap : MappingTable<ManualActionMap, ManualAction, ManualActionProxy>
		{
			protected override void Fill()
			{
				Add(ManualAction.Rotate, ManualActionProxy.MA_Rotate);
				Add(ManualAction.Rotate3D, ManualActionProxy.MA_Rotate3D);
				Add(ManualAction.MeasureLoop, ManualActionProxy.MA_MeasureLoop);
				Add(ManualAction.AimToTarget, ManualActionProxy.MA_AimToTarget);
				Add(ManualAction.AdjustFocus, ManualActionProxy.MA_AdjustFocus);
				Add(ManualAction.ChangePosition, ManualActionProxy.MA_ChangePosition);
			}
		}
	}
}
