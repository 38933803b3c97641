namespace Messages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Calibration;
    using TorvaDor.Interfaces.Calibration;
    using TorvaDor.Interfaces.TotalStation.Calibration;
    using TorvaDor.Interfaces.TotalStation.Targets;

    internal class TotalStationCompensatorCalibrator : CompensatorCalibration
    {
        private readonly VisionDriver driver;

        /// <summary>
        /// Ssi calibration
        /// </summary>
        private readonly SsiCalibrationBase ssiCalibration;

        /// <summary>
        /// Object that runs calibration steps
        /// </summary>
        private readonly CalibrationRunner runner;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="driver">Device communication library.</param>
        /// <param name="ssiCalibrationBase"> Ssi Calibration </param>
        public TotalStationCompensatorCalibrator(VisionDriver driver, SsiCalibrationBase ssiCalibrationBase)
        {
            CalibrationStepAutomatic automaticStep;

            this.driver = driver;

            {
                // The step ignores its arguments and reads this.driver only when it runs.
                automaticStep = new CalibrationStepAutomatic(AutomaticAction.CalibrateCollimationCompensator, arguments => this.driver.Device.CalibrateTiltOffset());
            }

            // this.driver.Device is read here when the constructor runs, so the driver field must
            // be assigned first.
            automaticStep.SetCancelAction(this.driver.Device.StopTiltOffsetCalibration);

            this.Step1Calibrate = automaticStep;
            // The runner owns the single step, and Steps exposes that same list.
            this.runner = new CalibrationRunner(this.OnCalibrationStepChanged, new ICalibrationStep[] { this.Step1Calibrate });

            this.ssiCalibration = ssiCalibrationBase;
        }

        /// <summary>
        /// List the calibration parameter types required for calibration.
        /// </summary>
        /// <returns>Returns an array of CalibrationParameterType items.</returns>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Empty, because this calibration takes no parameters; CreateParameter throws for
            // every type.
            yield break;
        }

        /// <summary>
        /// List the calibration requirement types for calibration.
        /// </summary>
        /// <returns>Returns an array of CalibrationRequirementType items.</returns>
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // Empty, because no requirements exist; GetCalibrationRequirement throws for every
            // type.
            yield break;
        }

        /// <summary>
        /// Gets the requirements associated with this calibration
        /// </summary>
        /// <param name="type">Calibration requirement type</param>
        /// <returns>Defintion of the requirement</returns>
            /// <exception cref="NotSupportedException">Thrown if calibration requirement type not supported</exception>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        /// <summary>
        /// Gets the specific requirement used to validate the parameters needed to perform the calibration
        /// </summary>
        /// <param name="type">Requirement type</param>
        /// <param name="parameters">Parameters used to define the requirment</param>
        /// <returns>Defintion of the requirement</returns>
            /// <exception cref="NotSupportedException">Thrown if calibration requirement type not supported</exception>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are ignored, so this throws NotSupportedException just like the
            // single-argument overload.
            return GetCalibrationRequirement(type);
        }

        /// <summary>
        /// Creates a new instance of the requested parameter.
        /// </summary>
        /// <param name="type">The parameter type.</param>
        /// <returns>Returns a calibration parameter.</returns>
        /// <exception cref="NotSupportedException">Thrown if the parameter type is not supported.</exception>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        /// <summary>
        /// Run the calibration. This step does not return until the calibration completes or is cancelled.
        /// </summary>
        /// <param name="parameters">The CalibrationParameters used in the calibration steps</param>
        /// <exception cref="WorkingModeException">Thrown when wrong WorkingMode works with CR/CV</exception>
        /// <exception cref="TorvaDor.OperationCanceledException">Thrown if the operation is aborted.</exception>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            this.driver.EnsureConnected();

            // Set only after EnsureConnected succeeds, so a connection failure leaves the active
            // type untouched and needs no reset.
            this.ssiCalibration.ActiveCalibrationType = this.Type;
            try
            {
                var currentTarget = this.driver.FindInterface<ISsiTargets>().GetTarget();
                // The target checks come before any step runs, so a wrong mode or laser pointer
                // setting fails without touching the device. A target that implements neither
                // interface, or a null target, passes both checks.
                if (currentTarget is IPrismAdvancedTarget)
                {
                    if (!(currentTarget as IPrismAdvancedTarget).WorkingMode.Equals(WorkingMode.PrecisionMode))
                    {
                        throw new WorkingModeException();
                    }
                }

                // Checked separately from the prism check, so a target implementing both
                // interfaces must satisfy both rules.
                if (currentTarget is IDirectReflexTarget)
                {
                    if ((currentTarget as IDirectReflexTarget).UseLaserPointer)
                    {
                        throw new LaserPointerException();
                    }
                }

                // ToArray throws on a null parameters argument; an empty sequence is fine, because
                // no parameter types are supported.
                var state = this.runner.RunSteps(parameters.ToArray());

                // A cancelled run is turned into an exception, so callers never see a cancelled
                // run return normally.
                if (state == CalibrationState.Cancelled)
                {
                    throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
                }
            }
            finally
            {
                // Runs even when a check throws, the run fails or it is cancelled, so the active
                // calibration type is always reset to None afterwards.
                this.ssiCalibration.ActiveCalibrationType = CalibrationType.None;
            }
        }

        /// <summary>
        /// Complete the asynchronously executed RunCalibration.
        /// </summary>
        /// <param name="iAsyncResult">Async object used for polling</param>
        public override void EndRunCalibration(IAsyncResult iAsyncResult)
        {
            // Completes the asynchronous run started through the base class; exceptions raised
            // during the run surface here.
            AsyncHelper.EndMethod(iAsyncResult);
        }

        /// <summary>
        /// Gets the calibration steps associated with this calibration type.
        /// </summary>
        public override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                return this.runner.Steps;
            }
        }
    }
}
