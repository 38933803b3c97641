/*
 * Converts the calibration results of a sensor's calibration step from driver proxy objects into
 * managed calibration result types. The constructor hands the sensor and step proxy to the base
 * result type, and this class supplies only the mapping of the result vector.
 */
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;

namespace CalibrationBridge
{
	internal class SensorCalibrationStep : CalibrationStepResult
	{
		public SensorCalibrationStep(ProxySensor sensor, ICalibrationStepProxy calibrationStepProxy)
			: base(sensor, calibrationStepProxy)
		{
		}

		/// <summary>
		/// This is a lazy iterator, so the vector is read only while the caller enumerates. Entries
		/// whose type matches none of the three checks produce nothing, so an empty or unrecognised
		/// vector yields an empty sequence.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<ICalibrationResult> MapResults(ICalibrationResultVector resultVector)
		{
			foreach (ICalibrationResultProxy calibrationResultProxy in resultVector)
			{
				// The reported type decides which static accessor is used to get the typed view of
				// the same proxy before its angles are copied.
				if (calibrationResultProxy.getCalibrationResultType() == CalibrationResultTypeProxy.CollimationError)
				{
					ICalibrationResultCollimationErrorProxy calibrationResultCollimationErrorProxy = ICalibrationResultCollimationErrorProxy.getCalibrationResultCollimationError(calibrationResultProxy);
					// Horizontal and vertical angles go to the managed constructor in that order.
					yield return new CalibrationResultCollimationError(calibrationResultCollimationErrorProxy.getCollimationError().getHorizontalAngle(), calibrationResultCollimationErrorProxy.getCollimationError().getVerticalAngle());
				}
				if (calibrationResultProxy.getCalibrationResultType() == CalibrationResultTypeProxy.TrunnionAxisError)
				{
					ICalibrationResultTrunnionAxisErrorProxy calibrationResultTrunnionAxisErrorProxy = ICalibrationResultTrunnionAxisErrorProxy.getCalibrationResultTrunnionAxisError(calibrationResultProxy);
					// A trunnion axis error carries a single angle.
					yield return new CalibrationResultTrunnionAxisError(calibrationResultTrunnionAxisErrorProxy.getTrunnionAxisError().getAngle());
				}
				if (calibrationResultProxy.getCalibrationResultType() == CalibrationResultTypeProxy.GreenHighPowerLaserCollimationError)
				{
					ICalibrationResultGHPLCollimationErrorProxy calibrationResultGHPLCollimationErrorProxy = ICalibrationResultGHPLCollimationErrorProxy.getCalibrationResultGHPLCollimationError(calibrationResultProxy);
					// This has the same two-angle shape as the collimation error, read through the
					// green high-power laser accessor.
					yield return new CalibrationResultGreenHighPowerLaserCollimationError(calibrationResultGHPLCollimationErrorProxy.getGHPLCollimationError().getHorizontalAngle(), calibrationResultGHPLCollimationErrorProxy.getGHPLCollimationError().getVerticalAngle());
				}
			}
		}
	}
}
