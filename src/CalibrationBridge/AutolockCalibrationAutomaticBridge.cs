/*
 * Wraps an autolock automatic-calibration proxy behind the AutolockCalibrationAutomatic API. Steps
 * are fetched from the proxy once, converted by a CalibrationStepMapper and cached, and the
 * constructor reads them to fill the three step properties by position. Parameter and requirement
 * types are translated in both directions through CalibrationParameterMap and RequirementTypeMap.
 * Step-changed subscriptions go through a listener container that registers with the proxy, and
 * the remaining calls forward straight to the proxy.
 */
using System.Linq;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
    internal class AutolockCalibrationAutomaticBridge : AutolockCalibrationAutomatic
    {
        private readonly IAutolockAutomaticCalibrationProxy proxy;
        private readonly CalibrationStepMapper stepMapper;

        private List<ICalibrationStep> steps;
        /// <summary>
        /// Holds the proxy vector that the cached steps were read from; it is set together with the
        /// step list on first access.
        /// </summary>
        private ICalibrationStepVector stepVector;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        public AutolockCalibrationAutomaticBridge(ProxySensor proxySensor, IAutolockAutomaticCalibrationProxy proxy)
        {
            this.proxy = proxy;
            this.stepMapper = new CalibrationStepMapper(proxySensor);
            this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here runs the lazy fetch, so stepMapper must be assigned first.
            // ElementAtOrDefault yields null when the proxy reports fewer steps, and the as casts
            // yield null instead of throwing when a step has another type.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            Step1AimToTarget = calibrationSteps.ElementAtOrDefault(0);
            Step2AutolockCalibration = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
            Step3Results = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepResult;
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first access queries the proxy; later calls return the same cached
                // list.
                if (this.steps == null)
                {
                    this.steps = new List<ICalibrationStep>();
                    this.stepVector = proxy.getSteps();
                    using (var enumerator = this.stepVector.GetEnumerator())
                        while (enumerator.MoveNext())
                        {
                            var calibrationStepProxy = enumerator.Current;
                            this.steps.Add(stepMapper.MapStep(calibrationStepProxy));
                        }
                }
                return this.steps;
            }
        }

        public override event System.EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                this.stepChangedListeners.Add(value);
                // Runs on every subscription, after Add, so the listener the container returns
                // uses the same mapper as Steps.
                this.stepChangedListeners.GetListener().SetStepMapper(stepMapper);
            }
            remove => this.stepChangedListeners.Remove(value);
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // As an iterator, this method makes no proxy call until enumeration starts, and each
            // new enumeration queries the proxy again.
            using (var enumerator = this.proxy.listSupportedCalibrationParameterTypes().GetEnumerator())
                while (enumerator.MoveNext())
                {
                    var calibrationParameterTypeProxy = enumerator.Current;
                    var key = CalibrationParameterMap.Map.MapValueToKey(calibrationParameterTypeProxy);
                    yield return key;
                }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            // IgnoreWarning is the only type handled here; any other type throws
            // NotSupportedException, even if ListSupportedParameterTypes reported it.
            if (parameterType == CalibrationParameterType.IgnoreWarning)
            {
                return new CalibrationParameterIgnoreWarning(this.proxy.createParameter(CalibrationParameterMap.Map.MapKeyToValue(parameterType)));
            }
            throw new System.NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            using (var enumerator = this.proxy.listSupportedCalibrationRequirementTypes().GetEnumerator())
                while (enumerator.MoveNext())
                {
                    var calibrationRequirementTypeProxy = enumerator.Current;
                    var key = RequirementTypeMap.Map.MapValueToKey(calibrationRequirementTypeProxy);
                    yield return key;
                }
        }

        /// <summary>
        /// The public type is mapped to the proxy value, and the proxy's answer is wrapped back
        /// into a requirement by the same map.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType) => 
            RequirementTypeMap.Map.CreateRequirement(this.proxy.getCalibrationRequirement(RequirementTypeMap.Map.MapKeyToValue(requirementType)));

        /// <summary>
        /// The parameters are ignored, so this gives the same result as the single-argument
        /// overload.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType, IEnumerable<ICalibrationParameter> parameters) => 
            GetCalibrationRequirement(requirementType);

        /// <summary>
        /// The parameters are converted to proxy form before the call, and the method returns only
        /// when the proxy's blocking run returns.
        /// </summary>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) => 
            this.proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));

        /// <summary>
        /// Completion of an asynchronous run is handed to AsyncHelper.EndMethod with the given
        /// IAsyncResult.
        /// </summary>
        public override void EndRunCalibration(System.IAsyncResult asyncResult) => 
            AsyncHelper.EndMethod(asyncResult);
    }
}
