/*
 * Adapts a camera calibration-reset proxy to the CameraCalibrationReset contract, converting enums
 * both ways between interface and proxy types through MappingTable lookups. Steps are fetched from
 * the proxy once, each mapped by a CalibrationStepMapper, and cached. The constructor reads them
 * straight away to set Step1ResetCalibration from the first step. Step-change subscriptions go to
 * a listener container bound to the proxy's add and remove listener calls. Parameter creation
 * accepts only the IgnoreWarning type.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Vision.Calibration;

namespace CalibrationBridge
{
    internal class CameraCalibrationResetAdapter : CameraCalibrationReset
    {
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // The first read fetches the proxy step vector, maps each entry and caches the
                // list. Later reads return that same list without calling the proxy again.
                if (this.steps == null)
                {
                    this.steps = new List<ICalibrationStep>();
                    this.stepVector = this.proxy.getSteps();
                    foreach (ICalibrationStepProxy calibrationStepProxy in this.stepVector)
                    {
                        this.steps.Add(this.stepMapper.MapStep(calibrationStepProxy));
                    }
                }
                return this.steps;
            }
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                this.stepChangedListeners.Add(value);
                // The step mapper is handed to the container's listener on every subscription, so
                // steps in change events are mapped by the same mapper that Steps uses.
                this.stepChangedListeners.GetListener().SetStepMapper(this.stepMapper);
            }
            remove
            {
                this.stepChangedListeners.Remove(value);
            }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            foreach (CalibrationParameterTypeProxy vp in this.proxy.listSupportedCalibrationParameterTypes())
            {
                // Each proxy value is mapped back to its interface enum key. A proxy value with no
                // entry in the map is handled however MapValueToKey handles it.
                yield return MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapValueToKey(vp);
            }
            yield break;
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType t)
        {
            // Only IgnoreWarning is built. Any other type throws NotSupportedException, even one
            // that ListSupportedParameterTypes reports.
            if (t == CalibrationParameterType.IgnoreWarning)
            {
                return new CalibrationParameterIgnoreWarning(this.proxy.createParameter(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(t)));
            }
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            foreach (CalibrationRequirementTypeProxy cr in this.proxy.listSupportedCalibrationRequirementTypes())
            {
                yield return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(cr);
            }
            yield break;
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(this.proxy.getCalibrationRequirement(MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> p)
        {
            // The parameter sequence is ignored, so the result is the same as the single-argument
            // overload.
            return this.GetCalibrationRequirement(type);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> p)
        {
            // The parameters are converted to proxy form before the blocking proxy call.
            this.proxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(p));
        }

        public override void EndRunCalibration(IAsyncResult result)
        {
            AsyncHelper.EndMethod(result);
        }

        private readonly ICameraCalibrationResetProxy proxy;

        private readonly CalibrationStepMapper stepMapper;

        private List<ICalibrationStep> steps;

        private ICalibrationStepVector stepVector;

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        public CameraCalibrationResetAdapter(ProxySensor proxySensor, ICameraCalibrationResetProxy proxy)
        {
            this.proxy = proxy;
            this.stepMapper = new CalibrationStepMapper(proxySensor);
            this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here fills the cache, so proxy and stepMapper must already be
            // assigned. If the list is empty, ElementAtOrDefault(0) gives null. If the first step
            // is not ICalibrationStepAutomatic, the `as` cast gives null. In either case
            // Step1ResetCalibration is null.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            Step1ResetCalibration = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepAutomatic;
        }
    }
}
