/*
 * Adapts a native laser focus calibration proxy to the abstract LaserFocusCalibration API. The
 * constructor builds the step mapper and listener container, then reads Steps once. That read
 * fetches the native steps, maps each one and caches the results, and the first four are exposed
 * as typed step properties. Parameter and requirement types are translated both ways through
 * shared maps. Event subscriptions go through the listener container, which is handed the same
 * step mapper.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;

namespace CalibrationBridge
{
    class LaserFocusCalibrationBridge : LaserFocusCalibration
    {
        private readonly ILaserFocusCalibrationProxy laserFocusCalibrationNative;
        private readonly CalibrationStepMapper calibrationStepMapper;
        

        /// <summary>
        /// Cache that stays null until Steps is first read, so the native step list is fetched and
        /// mapped only once per instance.
        /// </summary>
        private List<ICalibrationStep> steps;
        /// <summary>
        /// Native vector the cached steps were mapped from, kept alongside the mapped list.
        /// </summary>
        private ICalibrationStepVector nativeSteps;
        
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                if (steps == null)
                {
                    steps = new List<ICalibrationStep>();
                    this.nativeSteps = this.laserFocusCalibrationNative.getSteps();
                    foreach (var nativeStep in this.nativeSteps)
                    {
                        steps.Add(calibrationStepMapper.MapStep(nativeStep));
                    }
                }

                return steps;
            }
        }

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> calibrationStepChangedListeners;

        public LaserFocusCalibrationBridge(ProxySensor proxySensor, ILaserFocusCalibrationProxy proxy)
        {
            this.laserFocusCalibrationNative = proxy;
            this.calibrationStepMapper = new CalibrationStepMapper(proxySensor);
            this.calibrationStepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here fills the cache, so later reads return this same list. The order
            // of the native steps decides which typed property each step lands in.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            // ElementAtOrDefault yields null when there are too few steps, and the as cast yields
            // null when a step is of another kind. For example, with only two native steps,
            // Step3ChangeFace and Step4AdjustFocus stay null.
            Step1AdjustFocus = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
            Step2MeasureOnFace1 = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
            Step3ChangeFace = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepAutomatic;
            Step4AdjustFocus = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepManual;
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                this.calibrationStepChangedListeners.Add(value);
                // Hands the container's listener the step mapper after each add, so that listener
                // has the mapper available for step change events.
                this.calibrationStepChangedListeners.GetListener().SetStepMapper(calibrationStepMapper);
            }
            remove
            {
                this.calibrationStepChangedListeners.Remove(value);
            }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Because this is an iterator, the native list is not requested until the result is
            // first enumerated, and it is requested again on each new enumeration.
            var parameterTypes = this.laserFocusCalibrationNative.listSupportedCalibrationParameterTypes();

            foreach (var parameterType in parameterTypes)
            {
                yield return CalibrationParameterMap.Map.MapValueToKey(parameterType);
            }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            // Only IgnoreWarning is built here; every other type falls through to the
            // NotSupportedException.
            if (parameterType == CalibrationParameterType.IgnoreWarning)
            {
                return new CalibrationParameterIgnoreWarning(
                    this.laserFocusCalibrationNative.createParameter(CalibrationParameterMap.Map.MapKeyToValue(parameterType)));
            }
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            var requirementTypes = this.laserFocusCalibrationNative.listSupportedCalibrationRequirementTypes();
            foreach (var requirementType in requirementTypes)
            {
                yield return RequirementTypeMap.Map.MapValueToKey(requirementType);
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement(
            CalibrationRequirementType calibrationRequirementType)
        {
            // Maps the public type to its native key, queries the native object, then wraps the
            // native answer as a public requirement.
            return RequirementTypeMap.Map.CreateRequirement(
                this.laserFocusCalibrationNative.getCalibrationRequirement(
                    RequirementTypeMap.Map.MapKeyToValue(calibrationRequirementType)));
        }

        public override ICalibrationRequirement GetCalibrationRequirement(
            CalibrationRequirementType calibrationRequirementType,
            IEnumerable<ICalibrationParameter> parameters)
        {
            // Returns the same result as the one-argument overload for the given type.
            return GetCalibrationRequirement(calibrationRequirementType);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Converts the parameters to native form first, then blocks the caller until the
            // native run returns.
            this.laserFocusCalibrationNative.runCalibrationBlocking(
                CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult result)
        {
            // Passes the async result to AsyncHelper to finish the pending call.
            AsyncHelper.EndMethod(result);
        }

    }
}
