/*
 * Runs a laser pointer calibration on the vision driver's device as a fixed sequence: aim on face
 * 1, measure angle and slope distance, change face, aim on face 2, measure again, build a result,
 * then apply it. The constructor creates the seven steps and passes them in order to a
 * CalibrationRunner, which RunCalibrationBlocking drives. The two measure steps store their
 * readings in fields, and VerifyMeasurement later checks these and may reorder them. For the
 * length of a run the shared SSI calibration base reports this calibration as active, and it is
 * reset to None afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Contracts;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
    internal class LaserPointerCalibration : LaserCalibration
    {
        private readonly CalibrationRunner _mCalibrationRunner;
        private readonly VisionDriver _mDriver;
        private readonly SsiCalibrationBase _mSsiCalibrationBase;

        /// <summary>
        /// Written by Step2 and Step5; VerifyMeasurement may swap the two angle fields so that face
        /// 1 holds the smaller vertical angle.
        /// </summary>
        private SphericalAngles _mAngleObservationFace1;
        private SphericalAngles _mAngleObservationFace2;
        private double _mDistanceObservationFace1;
        private double _mDistanceObservationFace2;

        public LaserPointerCalibration(VisionDriver driver, SsiCalibrationBase ssiCalibrationBase)
        {
            _mDriver = driver;
            _mSsiCalibrationBase = ssiCalibrationBase;

            // Run order comes from the argument order given to the runner, not from the order
            // these are created; manual steps have no callback, while automatic steps call the
            // method passed with them.
            var step1VirtualAimToTargetOnFace1 = new CalibrationStepManual(ManualAction.AimToTarget);
            var step2VirtualMeasureOnFace1 = new CalibrationStepAutomatic(AutomaticAction.MeasureAngleAndDistance, Step2);
            var step3VirtualChangeFace = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, Step3);
            var step4VirtualAimToTargetOnFace2 = new CalibrationStepManual(ManualAction.AimToTarget);
            var step5VirtualMeasureOnFace2 = new CalibrationStepAutomatic(AutomaticAction.MeasureAngleAndDistance, Step5);

            Step5MeasureOnFace2 = step5VirtualMeasureOnFace2;
            // Cancelling either measure step stops the device's running measurement; step 2 is
            // given the same action further down.
            step5VirtualMeasureOnFace2.SetCancelAction(_mDriver.Device.StopMeasurement);

            Step6Result = new CalibrationStepResult(Step6);

            Step1AimToTarget = step1VirtualAimToTargetOnFace1;
            Step3ChangeFace = step3VirtualChangeFace;
            Step2MeasureOnFace1 = step2VirtualMeasureOnFace1;
            Step4AimToTarget = step4VirtualAimToTargetOnFace2;
            Step7ApplyResults = new CalibrationStepAutomatic(AutomaticAction.SetParameters, Step7ApplyCalibrationResults);

            step2VirtualMeasureOnFace1.SetCancelAction(_mDriver.Device.StopMeasurement);

            _mCalibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, Step1AimToTarget,
                                                        Step2MeasureOnFace1, Step3ChangeFace,
                                                        Step4AimToTarget, Step5MeasureOnFace2, Step6Result,
                                                        Step7ApplyResults);
        }

        /// <summary>
        /// Takes one observation and requires both an angle and a distance, throwing
        /// InvalidMeasurementException if either is missing. Because the out arguments are the
        /// fields themselves, a failed call leaves them at Empty and 0.0.
        /// </summary>
        private void AcqusitionOfAngleAndDistanceMeasurement(out SphericalAngles angles, out double distance)
        {
            angles = SphericalAngles.Empty;
            distance = 0.0;
            IObservationContainer container = _mDriver.Device.TakeObservation(true, 0.0, 0.0);
            if (container.HasObservation<IAngleObservation>())
            {
                var angleObservation = container.GetObservation<IAngleObservation>();
                angles = angleObservation.Angles;
            }
            else
            {
                throw new InvalidMeasurementException(container, false, false, false, false);
            }
            if (container.HasObservation<IDistanceObservation>())
            {
                var distanceObservation = container.GetObservation<IDistanceObservation>();
                distance = distanceObservation.SlopeDistance;
            }
            else
            {
                throw new InvalidMeasurementException(container, false, false, false, false);
            }
        }

        /// <summary>
        /// Being an iterator, the verification runs only when the caller enumerates the results.
        /// The single collimation result uses fixed values and is not computed from the
        /// measurements.
        /// </summary>
        private IEnumerable<ICalibrationResult> Step6(IEnumerable<ICalibrationParameter> aParameters)
        {
            VerifyMeasurement(aParameters);

            var tilt = 0.001;
            var pointerSpread = 0.0091;

            yield return new CalibrationResultCollimationError(tilt, pointerSpread);
        }

        /// <summary>
        /// The apply step only repeats the verification.
        /// </summary>
        private void Step7ApplyCalibrationResults(IEnumerable<ICalibrationParameter> aParameters)
        {
            VerifyMeasurement(aParameters);
        }

        private void Step2(IEnumerable<ICalibrationParameter> aParameters)
        {
            AcqusitionOfAngleAndDistanceMeasurement(out _mAngleObservationFace1, out _mDistanceObservationFace1);
        }

        private void Step3(IEnumerable<ICalibrationParameter> aParameters)
        {
            _mDriver.Device.ChangeFace();
        }

        private void Step5(IEnumerable<ICalibrationParameter> aParameters)
        {
            AcqusitionOfAngleAndDistanceMeasurement(out _mAngleObservationFace2, out _mDistanceObservationFace2);
        }

        private void VerifyMeasurement(IEnumerable<ICalibrationParameter> aParameters)
        {
            // A distance left at 0.0 by a failed face 2 measurement is rejected here, before it
            // becomes a divisor.
            if (_mDistanceObservationFace2 < double.Epsilon)
            {
                throw new ArgumentNullException("Distance measurement on Face 2 is invalid.");
            }
            // Relative to face 2: 100 m against 104 m gives 1 - 0.9615 = 0.0385 and passes, while
            // 94 m against 100 m gives 0.06 and fails.
            if (Math.Abs(1.0 - _mDistanceObservationFace1 / _mDistanceObservationFace2) > 0.05)
            {
                throw new CalibrationException("Distance on Face 1 and Face 2 differs too much! Maximum is 5%");
            }

            // Make sure that face 1 meassurement lies before face 2 measurement

            if (_mAngleObservationFace1.VerticalAngle > _mAngleObservationFace2.VerticalAngle)
            {
                // Because of the swap, the two faces may be measured in either order, so readings
                // of 4.5 and 1.6 rad become 1.6 and 4.5 before the range check.
                var tmp = _mAngleObservationFace1;
                _mAngleObservationFace1 = _mAngleObservationFace2;
                _mAngleObservationFace2 = tmp;
            }

            // Face 1 must lie in [0, π] and face 2 in [π, 2π]. For example, 1.6 and 4.5 pass,
            // while 1.6 and 1.7 fail because both are on the same face.
            if (_mAngleObservationFace1.VerticalAngle < 0.0 || _mAngleObservationFace1.VerticalAngle > Math.PI ||
                _mAngleObservationFace2.VerticalAngle < Math.PI || _mAngleObservationFace2.VerticalAngle > 2.0 * Math.PI)
            {
                throw new CalibrationException("Measurements were not taken on both Face 1 and Face 2.");
            }
        }

        /// <summary>
        /// Both listings are empty, so callers are offered no parameter or requirement types.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield break;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        /// <summary>
        /// Every requirement request throws; the overload that takes parameters forwards here.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType aRequirementType)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType aRequirementType, IEnumerable<ICalibrationParameter> aParameters)
        {
            return GetCalibrationRequirement(aRequirementType);
        }

        /// <summary>
        /// This method never returns: unsupported types raise ArgumentException and all others
        /// raise NotSupportedException.
        /// </summary>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType aParameterType)
        {
            if (!IsSupported(aParameterType))
            {
                throw new ArgumentException("Parameter Type is not supported.", "type");
            }

            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        /// <summary>
        /// Connection is ensured before the active type is set, so a connection failure leaves the
        /// shared state untouched.
        /// </summary>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            _mDriver.EnsureConnected();
            _mSsiCalibrationBase.ActiveCalibrationType = Type;
            try
            {
                // The as-cast yields null for other target kinds, which pass; only a laser pointer
                // target whose mode is None is rejected.
                var currentTarget = _mDriver.FindInterface<ISsiTargets>().GetTarget() as ILaserPointerAdvancedTarget;

                if (currentTarget != null && currentTarget.OperationMode == LaserPointerOperationMode.None)
                {
                    throw new NoLaserPointerException();
                }

                // Only a Cancelled state becomes an exception; any other final state returns
                // normally.
                if (_mCalibrationRunner.RunSteps(parameters.ToArray()) == CalibrationState.Cancelled)
                {
                    throw new TorvaDor.OperationCanceledException("Operation has been cancelled.");
                }
            }
            finally
            {
                // This runs on success, cancellation or any exception, so the base never stays
                // marked with this calibration.
                _mSsiCalibrationBase.ActiveCalibrationType = CalibrationType.None;
            }
        }

        public override void EndRunCalibration(IAsyncResult aAsyncResult)
        {
            // Completes an asynchronous run through AsyncHelper, which rethrows or finishes
            // according to its own handling.
            AsyncHelper.EndMethod(aAsyncResult);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            // Exposes the runner's step list, in the same order the constructor passed it.
            get { return _mCalibrationRunner.Steps; }
        }
    }
}
