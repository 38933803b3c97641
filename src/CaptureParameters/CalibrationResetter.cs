/*
 * Adapts a camera calibration reset proxy to the managed CameraCalibrationReset API, translating
 * between proxy values and managed enums and objects through shared maps. Steps are fetched from
 * the proxy on first access and cached. The step-changed event passes the same step mapper to its
 * listener. Supported parameter and requirement types are streamed lazily, and the proxy vector is
 * disposed when enumeration ends. Parameters are mapped back to proxy form before a blocking run.
 */
#pragma warning disable 282


namespace CaptureParameters
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Calibration;
    using TorvaDor.Interfaces.Vision.Calibration;

    internal class CalibrationResetter : CameraCalibrationReset
    {
        private readonly ICameraCalibrationResetProxy proxy;
        private readonly StepMapper stepMapper;
        /// <summary>
        /// Filled on the first read of Steps and reused afterwards; null means the proxy has not
        /// been queried yet.
        /// </summary>
        private List<ICalibrationStep> steps;
        /// <summary>
        /// Held in a field rather than a local, so the vector stays reachable for as long as this
        /// resetter does.
        /// </summary>
        private ICalibrationStepVector stepVector;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        /// <summary>
        ///     Gets the steps of the camera calibration reset.
        /// </summary>
        /// <value>The ordered calibration steps.</value>
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first access calls the proxy; every later access returns the same list
                // instance without re-reading the steps.
                if (this.steps == null)
                {
                    this.steps = new List<ICalibrationStep>();
                    this.stepVector = proxy.getSteps();
                    foreach (ICalibrationStepProxy stepProxy in stepVector)
                    {
                        this.steps.Add(stepMapper.MapStep(stepProxy));
                    }
                }
                return this.steps;
            }
        }


        /// <summary>
        ///     Occurs when calibration step is changed.
        /// </summary>
        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                stepChangedListeners.Add(value);
                // Each added handler makes the container's listener receive the step mapper, so
                // steps in event arguments are mapped the same way as those from Steps.
                stepChangedListeners.GetListener().SetStepMapper(stepMapper);
            }

            remove { stepChangedListeners.Remove(value); }
        }


        /// <summary>
        ///     List supported camera calibration reset parameters types.
        /// </summary>
        /// <returns>Collection of CalibrationParameterType.</returns>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Because this is an iterator, the proxy is not called until the caller starts
            // enumerating; a result that is never enumerated makes no proxy call.
            CalibrationParameterTypeVector calibrationParameterTypes = proxy.listSupportedCalibrationParameterTypes();
            // The finally block runs when enumeration completes or when the enumerator is disposed
            // early, for example by a break in foreach.
            try
            {
                foreach (CalibrationParameterTypeProxy calibrationParameterProxy in
                    calibrationParameterTypes)
                {
                    CalibrationParameterType calibration =
                        CalibrationParameterMap.Map.MapValueToKey(calibrationParameterProxy);

                    yield return calibration;
                }
            }
            finally
            {
                // Guards disposal when the proxy returned no vector.
                if (calibrationParameterTypes != null)
                {
                    calibrationParameterTypes.Dispose();
                }
            }
        }


        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            // IgnoreWarning is the only type accepted here; any other value throws
            // NotSupportedException.
            if (parameterType == (CalibrationParameterType.IgnoreWarning))
            {
                CalibrationParameterTypeProxy calibrationParameterProxy =
                    CalibrationParameterMap.Map.MapKeyToValue(parameterType);
                return new CalibrationParameterIgnoreWarning(proxy.createParameter(calibrationParameterProxy));
            }
            else
            {
                throw new NotSupportedException("Calibration parameter type is not supported");
            }
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // The using block, like the try/finally above, disposes the vector when enumeration
            // finishes or stops early.
            using (CalibrationRequirementTypeVector
                   wcalibrationRequirementTypes = proxy.listSupportedCalibrationRequirementTypes())
            {
                foreach (CalibrationRequirementTypeProxy wcalibrationRequirementProxy in
                    wcalibrationRequirementTypes)
                {
                    yield return CalibrationRequirementMap.Map.MapValueToKey(wcalibrationRequirementProxy);
                }
            }
        }


        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // The managed type is mapped to its proxy value, the proxy is queried, and the proxy
            // result is wrapped into a managed requirement.
            CalibrationRequirementTypeProxy requirementTypeProxy = CalibrationRequirementMap.Map.MapKeyToValue(type);
            ICalibrationRequirementProxy requirementProxy = proxy.getCalibrationRequirement(requirementTypeProxy);

            return CalibrationRequirementMap.Map.CreateRequirement(requirementProxy);
        }


        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type,
            IEnumerable<ICalibrationParameter> parameters)
        {
            return this.GetCalibrationRequirement(type);
        }


        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // The whole parameter sequence is converted to proxy form in one call, and this method
            // returns only when the proxy call returns.
            proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asynchResult)
        {
            // Completion of an asynchronous run is handed to AsyncHelper.EndMethod with the result
            // handle the caller received.
            AsyncHelper.EndMethod(asynchResult);
        }
    }
#pragma warning restore 282
}
