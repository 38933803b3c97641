/*
 * Resets the tracker collimation error on a total station as a calibration with one automatic
 * step. The constructor wraps the reset in that step and passes it to a CalibrationRunner.
 * RunCalibrationBlocking ensures the driver is connected, marks this calibration as active on the
 * shared SSI calibration object, runs the steps, and then clears the active type. No parameter or
 * requirement types are offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.Interfaces.Calibration;

namespace Messages
{
    internal class AutolockCalibrationResetter : TorvaDor.Interfaces.TotalStation.Calibration.AutolockCalibrationReset
    {
        readonly VisionDriver mTotalStationDriver;
        private readonly SsiCalibrationBase mSsiCalibrationBase;
        private readonly CalibrationRunner mCalibrationRunner;

        public AutolockCalibrationResetter(VisionDriver totalStationDriver, SsiCalibrationBase ssiCalibrationBase)
        {
            this.mTotalStationDriver = totalStationDriver;
            this.mSsiCalibrationBase = ssiCalibrationBase;

            this.Step1ResetCalibration = new CalibrationStepAutomatic(AutomaticAction.AutolockReset, AutolockReset);
            this.mCalibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, Step1ResetCalibration);
        }

        /// <summary>
        /// The parameters are ignored because the device reset takes no input.
        /// </summary>
        private void AutolockReset(IEnumerable<ICalibrationParameter> parameters)
        {
            this.mTotalStationDriver.Device.ResetTrackerCollimationError();
        }

        /// <summary>
        /// Yields nothing, so callers get empty sequences here and from the requirement-type
        /// listing below.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield break;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new System.NotSupportedException("Calibration requirement type is not supported");
        }

        /// <summary>
        /// Delegates to the single-argument overload, so it throws NotSupportedException whatever
        /// parameters are passed.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            return GetCalibrationRequirement(type);
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new System.NotSupportedException("Calibration parameter type is not supported");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            this.mTotalStationDriver.EnsureConnected();

            // The active type stays set only for the duration of the run. The finally block
            // restores None on every exit, including the cancellation exception and a null
            // parameters argument, which makes ToArray throw inside the try.
            this.mSsiCalibrationBase.ActiveCalibrationType = this.Type;
            try
            {
                var cs = this.mCalibrationRunner.RunSteps(parameters.ToArray());
                // Cancellation is turned into an exception so blocking callers can tell it apart
                // from completion. Any other state returns normally.
                if (cs == CalibrationState.Canceled)
                {
                    throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
                }
            }
            finally
            {
                this.mSsiCalibrationBase.ActiveCalibrationType = CalibrationType.None;
            }
        }

        public override void EndRunCalibration(IAsyncResult result)
        {
            AsyncHelper.EndMethod(result);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                return this.mCalibrationRunner.Steps;
            }
        }
    }
}
