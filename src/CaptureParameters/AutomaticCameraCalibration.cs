/*
 * Adapts an automatic camera calibration driver proxy to the CameraCalibrationAutomatic contract.
 * Values flow both ways through MappingTable maps: proxy parameter and requirement types are
 * turned into public enum values for listing, and public keys are turned back into proxy values
 * before each driver call. Steps are fetched from the proxy once and then cached. Event
 * subscriptions go through a listener bridge container that is handed the same step mapper the
 * Steps property uses.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Vision.Calibration;

namespace CaptureParameters
{
    internal class AutomaticCameraCalibration : CameraCalibrationAutomatic
    {
        /// <summary>
        /// Driver-side object that every query and calibration run in this class delegates to.
        /// </summary>
        private readonly TorvaDor.DriverProxy.Vision.Wrapper.ICameraCalibrationAutomaticProxy proxy;

        private readonly TorvaDor.DriverProxy.Common.Bridge.Features.Calibration.StepMapper stepMapper;

        /// <summary>
        /// Cache of mapped steps; null means Steps has not been read yet.
        /// </summary>
        private List<ICalibrationStep> steps;

        /// <summary>
        /// Proxy vector kept in a field after the first Steps read, alongside the mapped list built
        /// from it.
        /// </summary>
        private ICalibrationStepVector stepVector;

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first read queries the driver; later reads return the same list, so
                // step changes made in the driver afterwards are not picked up here.
                if (this.steps == null)
                {
                    this.steps = new List<ICalibrationStep>();
                    this.stepVector = proxy.getSteps();
                    using (TorvaDor.DriverProxy.Common.Wrapper.ICalibrationStepVector.ICalibrationStepVectorEnumerator calibrationStepVectorEnumerator = this.stepVector.GetEnumerator())
                    {
                        while (calibrationStepVectorEnumerator.MoveNext())
                        {
                            TorvaDor.DriverProxy.Common.Wrapper.ICalibrationStepProxy current = calibrationStepVectorEnumerator.Current;
                            // Each proxy step is converted by stepMapper, keeping the driver's
                            // order.
                            steps.Add(stepMapper.MapStep(current));
                        }
                    }
                }
                return this.steps;
            }
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                stepChangedListeners.Add(value);
                // The step mapper is handed to the container's listener on every add, not only on
                // the first subscription.
                stepChangedListeners.GetListener().SetStepMapper(stepMapper);
            }
            remove
            {
                stepChangedListeners.Remove(value);
            }
        }

        /// <summary>
        /// Iterator method: the proxy is queried only when enumeration starts, and again each time
        /// the result is enumerated.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            CalibrationParameterTypeVector parameterTypes = proxy.listSupportedCalibrationParameterTypes();
            foreach (CalibrationParameterTypeProxy parameterType in parameterTypes)
            {
                yield return
                    MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
                    .MapValueToKey(parameterType);
            }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            // IgnoreWarning is the only parameter type this class can create; every other type
            // throws NotSupportedException.
            if (parameterType == CalibrationParameterType.IgnoreWarning)
            {
                return new TorvaDor.DriverProxy.Common.Bridge.Features.Calibration.CalibrationParameterIgnoreWarning(proxy
                    .createParameter(

                            MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
                            .MapKeyToValue(parameterType)));
            }
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            CalibrationRequirementTypeVector requirementTypes = proxy.listSupportedCalibrationRequirementTypes();
            foreach (CalibrationRequirementTypeProxy requirementType in requirementTypes)
            {
                yield return MappingTable<CalibrationRequirementMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map
                    .MapValueToKey(requirementType);
            }
        }

        /// <summary>
        /// The key is mapped to its proxy value, and the proxy's answer is wrapped by the map's
        /// CreateRequirement.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType)
        {
            return MappingTable<CalibrationRequirementMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(
                proxy.getCalibrationRequirement(MappingTable<CalibrationRequirementMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map
                    .MapKeyToValue(requirementType)));
        }
        
        /// <summary>
        /// The parameters are ignored; the result is the same as the single-argument overload's.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType, IEnumerable<ICalibrationParameter> parameters)
        {
            return GetCalibrationRequirement(requirementType);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // All parameters are converted to proxy form in one call, and this method returns only
            // when the proxy call returns.
            proxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // The handle is passed unchanged to AsyncHelper.EndMethod; this class keeps no state
            // of its own for asynchronous runs.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
