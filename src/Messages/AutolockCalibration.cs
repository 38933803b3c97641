/*
 * Runs an automatic tracker collimation calibration in three steps: an aim step that does nothing,
 * a step that has the device calculate the collimation error and rejects bad states, and a step
 * that reports the two computed values. The constructor hands these steps to a CalibrationRunner,
 * and RunCalibrationBlocking runs them once the target checks pass. Step two stores the device
 * state in m_lastAutolockState, and both step three and the final write to the device read it from
 * there. While a run is in progress, the original calibration reports this calibration type as
 * active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Targets;
using OperationCanceledException = TorvaDor.OperationCanceledException;

namespace Messages
{
	internal class AutolockCalibration : AutolockCalibrationAutomatic
	{
		private readonly VisionDriver m_sx;
		private readonly SsiCalibrationBase m_originalCalibration;
		private readonly CalibrationRunner m_runner;
		/// <summary>
		/// Only assigned by step two, so reading it before that step has run finds null.
		/// </summary>
		private TrackerCollimationErrorCalcCompleteMessage m_lastAutolockState;

		public AutolockCalibration(VisionDriver sx, SsiCalibrationBase originalCalibration)
		{
			m_sx = sx;
			Step1AimToTarget = new CalibrationStepAutomatic(AutomaticAction.ConnectToTarget,
				p => { });
			var step2 = new CalibrationStepAutomatic(AutomaticAction.StartCollectingData, CheckAutolockCalibrationBaseValues);
			// Cancelling step two stops the collimation calculation on the device.
			step2.SetCancelAction(sx.Device.StopTrackerCollimationErrorCalculation);
			Step2AutolockCalibration = step2;
			Step3Results = new CalibrationStepResult(Step3CheckResults);
			m_originalCalibration = originalCalibration;
			m_runner = new CalibrationRunner(OnCalibrationStepChanged,
				Step1AimToTarget,
				Step2AutolockCalibration,
				Step3Results);
		}

		private void CheckAutolockCalibrationBaseValues(IEnumerable<ICalibrationParameter> parameters)
		{
			bool ignore = false;

			//Check parameters
			var parameterIgnore = parameters.OfType<ICalibrationParameterIgnoreWarning>().FirstOrDefault();
			if (parameterIgnore != null)
				ignore = parameterIgnore.Ignore;

			m_lastAutolockState = m_sx.Device.CalculateTrackerCollimationError();
			var status = m_lastAutolockState;
			bool targetFound = false;
			// Measured continues with targetFound false, Tracking and Stable set it true, and
			// NoTarget, TargetLost, NoDistance or any other state aborts the step with an
			// exception.
			switch (status.CollimationStatus) {
			case SeriesKind.Measured:
				break;
			case SeriesKind.Tracking:
				targetFound = true; break;
			case SeriesKind.NoTarget:
				throw new NoTargetException("No Target");
			case SeriesKind.TargetLost:
				throw new TargetLostException("Target lost");
			case SeriesKind.Stable:
				targetFound = true; break;
			case SeriesKind.NoDistance:
				throw new NoTargetException("No distance could be retrieved");
			default:
				throw new CalibrationException("Unknown measure state during calibration", 1);
			}
			// Unless warnings are ignored, a failed tolerance or offset check throws with the
			// error info and scaled scan data; for example, ScanData 250000 is reported as 2.5.
			if (!ignore && (!(bool) status.Tolerance || !(bool) status.OffsetInfo)) {
				throw new InvalidCalibrationPositionException((double) status.ErrorInfo, (uint) status.ScanData / 100000d, !(bool) status.Tolerance,
					!(bool) status.OffsetInfo, false, false, targetFound, false, false, false, false, 1);
			}
		}

		private IEnumerable<ICalibrationResult> Step3CheckResults(IEnumerable<ICalibrationParameter> parameters)
		{
			// Uses the state stored by step two, so it depends on that step having succeeded.
			yield return new CalibrationResultCollimationError((double) m_lastAutolockState.CollimationResult.First,
				(double) m_lastAutolockState.CollimationResult.Second);
		}

		public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
		{
			yield return CalibrationParameterType.IgnoreWarning;
		}

		public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
		{
			yield break; // No special requirement for SX
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
		{
			throw new NotSupportedException("Calibration requirement type is not supported");
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type,
			IEnumerable<ICalibrationParameter> calibrationParameters)
		{
			// The parameters are not used, so this throws exactly like the one-argument overload.
			return GetCalibrationRequirement(type);
		}

		public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
		{
			// The only supported type is IgnoreWarning, which is created with Ignore false.
			if (!IsSupported(type))
				throw new ArgumentException(@"Parameter type is not supported.", @"type");
			if (type == CalibrationParameterType.IgnoreWarning)
				return new CalibrationParameterIgnoreWarning(false);
			throw new NotSupportedException("Calibration parameter type is not supported");
		}

		public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
		{
			m_sx.EnsureConnected();
			// The finally block resets this to None, whether the run succeeds or throws.
			m_originalCalibration.ActiveCalibrationType = Type;
			try {
				var targets = m_sx.FindInterface<ISsiTargets>();
				// A null target or one that is not an IPrismAdvancedTarget fails this pattern
				// match and is rejected.
				if (!(targets.GetTarget() is IPrismAdvancedTarget target)) {
					throw new TargetNotSupportedException("Autolock calibration is only allowed in prism Autolock mode.");
				}

				if (target.WorkingMode != WorkingMode.LockMode) {
					throw new WorkingModeException();
				}

				// Any result other than Overwritten, including NotOverwritten when the user declined
				// the result, is reported as a cancellation.
				CalibrationState result = m_runner.RunSteps(parameters.ToArray());
				if (result != CalibrationState.Overwritten) {
					throw new OperationCanceledException("Operation has been canceled.");
				}

				if (result == CalibrationState.Overwritten) {
					// Reached only when the runner reports Overwritten, so the device keeps its
					// old values on any other outcome.
					m_sx.Device.SetTrackerCollimationError(new SlotPair(m_lastAutolockState.CollimationResult.First,
						m_lastAutolockState.CollimationResult.Second));
				}
			}
			finally {
				m_originalCalibration.ActiveCalibrationType = CalibrationType.None;
			}
		}

		public override void EndRunCalibration(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// These are the same three step objects the runner executes, in the same order.
		/// </summary>
		public override IEnumerable<ICalibrationStep> Steps => m_runner.Steps;
	}
}
