namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Calibration;
    using TorvaDor.Interfaces.Calibration;

    /// <summary>
    /// Calibration of the tilt sensor (electronic bubble) of the simulated receiver.
    /// </summary>
    public class SsiCalibration : SsiCalibrationBase
    {
        private readonly CalibrationContainer[] calibrations;

        public SsiCalibration(MockSensor sensor)
        {
            this.calibrations = new CalibrationContainer[] { new TiltCalibration(this, sensor) };
        }

        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get { return this.calibrations; }
        }

        /// <summary>
        /// One automatic step; a cancel stops the simulator's calibration.
        /// </summary>
        private class TiltCalibration : TiltSensorCalibration
        {
            private readonly SsiCalibrationBase calibration;

            private readonly MockSensor sensor;

            private readonly CalibrationRunner runner;

            public TiltCalibration(SsiCalibrationBase calibration, MockSensor sensor)
            {
                this.calibration = calibration;
                this.sensor = sensor;
                var step = new CalibrationStepAutomatic(
                    AutomaticAction.CalibrateTilt,
                    p => sensor.Simulator.PerformTiltCalibration(sensor.Simulator.GetHelperServiceCancelCalibrationTimeout()));
                step.SetCancelAction(sensor.Simulator.CancelPerformTiltCalibration);
                this.Step1Calibrate = step;
                this.runner = new CalibrationRunner(this.OnCalibrationStepChanged, step);
            }

            public override IEnumerable<ICalibrationStep> Steps
            {
                get { return this.runner.Steps; }
            }

            public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
            {
                return Enumerable.Empty<CalibrationParameterType>();
            }

            public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
            {
                throw new NotSupportedException("Calibration parameter type is not supported");
            }

            public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
            {
                return Enumerable.Empty<CalibrationRequirementType>();
            }

            public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
            {
                throw new NotSupportedException("Calibration Requirement type is not supported");
            }

            public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
            {
                return this.GetCalibrationRequirement(type);
            }

            public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
            {
                this.sensor.ThrowSensorErrors();
                this.calibration.ActiveCalibrationType = this.Type;
                try
                {
                    if (this.runner.RunSteps(parameters.ToArray()) == CalibrationState.Cancelled)
                    {
                        throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
                    }
                }
                finally
                {
                    this.calibration.ActiveCalibrationType = CalibrationType.None;
                }
            }
        }
    }
}
