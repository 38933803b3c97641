/*
 * Turns calibration step proxies into step objects, handling green high-power laser steps itself
 * and passing every other step type to the base mapper.
 */
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;

namespace CalibrationBridge
{
	internal class CalibrationStepMapper : StepMapper
	{
		public CalibrationStepMapper(ProxySensor proxySensor) : base(proxySensor)
		{
		}

		public override ICalibrationStep MapStep(ICalibrationStepProxy calibrationStepProxy)
		{
			if (calibrationStepProxy.getType() == CalibrationStepTypeProxy.GREENHIGHPOWER_LASER)
			{
				// The step is given the base's sensor plus the raw proxy.
				return new SensorCalibrationStep(base.ProxySensor, calibrationStepProxy);
			}
			return base.MapStep(calibrationStepProxy);
		}
	}
}
