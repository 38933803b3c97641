/*
 * Wraps a native tilt calibration proxy in the calibration interface that callers use. Steps are
 * fetched from the proxy once, on first read, and turned into step objects by a StepMapper, which
 * is also handed to the step-changed listener. No parameters or requirements are offered: the
 * listings are empty and every lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;

namespace Adapters
{
    internal class TiltSensorCalibrationContainer : global::TorvaDor.Interfaces.Calibration.TiltSensorCalibration
    {
        #region Private Fields

        /// <summary>
        /// Mapped steps, null until Steps is first read; after that the same list is returned on
        /// every read.
        /// </summary>
        private List<ICalibrationStep> _steps;
        /// <summary>
        /// Step vector returned by getSteps, held for the lifetime of the container alongside the
        /// list built from it.
        /// </summary>
        private ICalibrationStepVector _stepVector;
        private readonly ITiltCalibrationProxy _tiltCalibrationProxy;
        private readonly StepMapper _stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> _calibrationStepChangedListenerContainer;

        #endregion

        #region Constructors

        internal TiltSensorCalibrationContainer(ProxySensor proxySensor, ITiltCalibrationProxy tiltCalibrationProxy)
        {
            _tiltCalibrationProxy = tiltCalibrationProxy;
            _stepMapper = new StepMapper(proxySensor);
            // Reading Steps here triggers the lazy fetch, so _stepMapper must already be assigned.
            // Step1Calibrate becomes the first Automatic step, or null if there is none or it is
            // not an ICalibrationStepAutomatic.
            Step1Calibrate = Steps.FirstOrDefault(step => step.Type == CalibrationStepType.Automatic) as ICalibrationStepAutomatic;

            _calibrationStepChangedListenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(
                proxySensor,
                tiltCalibrationProxy.addCalibrationStepChangedListener,
                tiltCalibrationProxy.removeCalibrationStepChangedListener
            );
        }

        #endregion

        #region Properties

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // getSteps is called only on the first read, and each proxy step becomes one
                // mapped step in vector order.
                if (_steps == null)
                {
                    _stepVector = _tiltCalibrationProxy.getSteps();
                    _steps = new List<ICalibrationStep>();

                    foreach (var stepProxy in _stepVector)
                    {
                        _steps.Add(_stepMapper.MapStep(stepProxy));
                    }
                }

                return _steps;
            }
        }

        #endregion

        #region Events

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _calibrationStepChangedListenerContainer.Add(value);
                // After every add, the container's listener receives the same mapper that Steps
                // uses; remove does not touch it.
                _calibrationStepChangedListenerContainer.GetListener().SetStepMapper(_stepMapper);
            }
            remove { _calibrationStepChangedListenerContainer.Remove(value); }
        }

        #endregion

        #region Methods

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // No parameter type is listed as supported, so every type is rejected.
            throw new ArgumentException("Unsupported parameter", "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            return Enumerable.Empty<CalibrationRequirementType>();
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // Every requirement type is rejected, which matches the empty list above; the overload
            // that takes parameters does the same.
            throw new ArgumentException("Unsupported CalibrationRequirement", "type");
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            throw new ArgumentException("Unsupported CalibrationRequirement", "type");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Converts the parameters with CalibrationParameterMap and runs the calibration
            // synchronously on the proxy.
            _tiltCalibrationProxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            TorvaDor.DriverCommon.AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
