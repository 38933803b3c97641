using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Driver.MockBase;
using TorvaDor.Interfaces.Calibration;
using System.Linq;
using System;
using TorvaDor.DriverCommon.Interfaces.TotalStation;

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

        /// <inheritdoc />
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // No parameter types are advertised, which matches CreateParameter rejecting every
            // type.
            yield break;
        }
        
        /// <inheritdoc />
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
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
            // The parameters are ignored, so every requirement type ends in NotSupportedException.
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
            // Simulated sensor errors are raised before any state changes, so a failing run leaves
            // the active calibration type untouched.
            _mockSensor.ThrowSensorErrors();
            // Marks this calibration as active for the duration of the wait and the steps.
            _sensor.ActiveCalibrationType = Type;
            MockSimulatorBase.WaitTimeOut(500);
            // The parameters are materialized once into an array before the steps run; a null
            // sequence throws here.
            CalibrationState finalState = _calibrationRunner.RunSteps(parameters.ToArray());
                // Check Result
            _sensor.ActiveCalibrationType = CalibrationType.None;
            // Only a canceled final state is reported as an exception; any other final state
            // returns normally.
            if (finalState == CalibrationState.Canceled)
            {
                throw new OperationCanceledException("Operation has been canceled.");
            }
        }

        /// <inheritdoc />
        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completes an asynchronous run and surfaces its outcome to the caller.
            AsyncHelper.EndMethod(asyncResult);
        }
        
        #region Private methods

        private IEnumerable<ICalibrationResult> CreateResults(IEnumerable<ICalibrationParameter> parameters)
        {
            yield return new CalibrationResultCollimationError(0d, 0d);
        }
        #endregion Private methods
        
        public override IEnumerable<Interfaces.Calibration.ICalibrationStep> Steps => _calibrationRunner.Steps;
    }
}
