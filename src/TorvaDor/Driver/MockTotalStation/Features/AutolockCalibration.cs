/*
 * Provides a simulated autolock calibration that drives the mock sensor's simulator through a
 * fixed six-step sequence: aim, measure on face 1, change face, aim, measure on face 2, then
 * report results. The constructor builds the steps and hands them to a CalibrationRunner, which
 * both runs them and exposes them through Steps. It offers no parameter or requirement types, and
 * its results are always a zero collimation error.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Driver.MockBase;
using TorvaDor.Interfaces.Calibration;
using System.Linq;
using System;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.Driver.MockTotalStation.Features
{
    /// <summary>
    /// Implements the total station autolock calibration
    /// </summary>
    public class AutolockCalibration : Interfaces.TotalStation.Calibration.AutolockCalibration
    {
        private readonly SsiCalibrationBase _sensor = null;
        private readonly MockSensor _mockSensor;
        private readonly CalibrationRunner _calibrationRunner;

        /// <summary>
        /// Runs on the simulator: aim, measure on face 1, change face, aim, measure on face 2, results.
        /// </summary>
        public AutolockCalibration(SsiCalibrationBase calibration, MockSensor sensor)
        {
            _sensor = calibration;
            _mockSensor = sensor;
            // A single settings instance is shared by both measure steps, so face 1 and face 2 are
            // measured the same way.
            var measurementSettings = new MeasurementSettings(MeasurementType.AnglesAndDistance);
            var step1 = new CalibrationStepManual(ManualAction.AimToTarget);
            // The step parameter p is ignored; the measurement depends only on the simulator's
            // current state.
            var step2 = new CalibrationStepAutomatic(AutomaticAction.Measure, p => sensor.Simulator.Measure(measurementSettings));
            var step3 = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, p => sensor.Simulator.ChangeFace());
            var step4 = new CalibrationStepManual(ManualAction.AimToTarget);
            var step5 = new CalibrationStepAutomatic(AutomaticAction.Measure, p => sensor.Simulator.Measure(measurementSettings));
            var step6 = new CalibrationStepResult(CreateResults);
            Step1AimToTarget = step1;
            Step2MeasureOnFace1 = step2;
            Step3ChangeFace = step3;
            Step4AimToTarget = step4;
            Step5MeasureOnFace2 = step5;
            Step6Results = step6;
            // The runner takes the steps in this order and reports step changes through
            // OnCalibrationStepChanged.
            _calibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, step1, step2, step3, step4, step5, step6);
        }

        /// <inheritdoc />
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // An empty sequence matches CreateParameter, which rejects every type.
            yield break;
        }
        
        /// <inheritdoc />
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // An empty sequence matches GetCalibrationRequirement, which throws for every type.
            yield break;
        }

        /// <inheritdoc />
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        /// <inheritdoc />
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are ignored, so this overload also throws NotSupportedException for
            // any type.
            return GetCalibrationRequirement(type);
        }
        
        /// <inheritdoc />
        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        /// <inheritdoc />
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Sensor errors are raised before the active calibration type is set, so an early
            // failure leaves nothing to reset.
            _mockSensor.ThrowSensorErrors();
            _sensor.ActiveCalibrationType = Type;
            MockSimulatorBase.WaitTimeOut(500);
            // The runner gets the parameters as an array; the result step hands them on to
            // CreateResults.
            CalibrationState finalState = _calibrationRunner.RunSteps(parameters.ToArray());
                // Check Result
            _sensor.ActiveCalibrationType = CalibrationType.None;
            if (finalState == CalibrationState.Canceled)
            {
                // A canceled run becomes an exception, so callers can tell it apart from a
                // completed one.
                throw new OperationCanceledException("Operation has been canceled.");
            }
        }

        /// <inheritdoc />
        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        
        #region Private methods

        /// <summary>
        /// A single result is yielded, with both collimation values fixed at 0, whatever the
        /// parameters are.
        /// </summary>
        private IEnumerable<ICalibrationResult> CreateResults(IEnumerable<ICalibrationParameter> parameters)
        {
            yield return new CalibrationResultCollimationError(0d, 0d);
        }
        #endregion Private methods
        
        public override IEnumerable<Interfaces.Calibration.ICalibrationStep> Steps => _calibrationRunner.Steps;
    }
}
