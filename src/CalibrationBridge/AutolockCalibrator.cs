/*
 * Adapts a proxy-backed autolock calibration to the AutolockCalibration base class. Steps are
 * fetched once from the wrapper proxy, mapped through CalibrationStepMapper and cached. Parameter
 * and requirement types are translated between public enums and proxy values through MappingTable
 * maps. Step-change events reach subscribers through a listener container tied to the proxy's add
 * and remove listener calls.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
    internal class AutolockCalibrator : AutolockCalibration
    {
        private readonly IAutolockCalibrationProxy _wrapperProxy;
        /// <summary>
        /// Stays null until Steps is first read, then holds the mapped steps that every later read
        /// returns.
        /// </summary>
        private List<ICalibrationStep> _steps;
        private ICalibrationStepVector _stepVector;
        private readonly CalibrationStepMapper _stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> _changedEventListener;

        public AutolockCalibrator(ProxySensor proxySensor, IAutolockCalibrationProxy proxy)
        {
            this._wrapperProxy = proxy;
            this._stepMapper = new CalibrationStepMapper(proxySensor);
            // The container is given the proxy's add and remove listener methods, so subscribing
            // and unsubscribing are forwarded to the proxy.
            this._changedEventListener = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here fetches and caches the proxy's steps during construction. The
            // named step properties below depend on the steps arriving in a fixed order.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            // ElementAtOrDefault gives null when the list is shorter, and each as cast gives null
            // on a type mismatch. For example, with only four steps, Step5MeasureOnFace2 and
            // Step6Results are both null.
            Step1AimToTarget = calibrationSteps.ElementAtOrDefault(0);
            Step2MeasureOnFace1 = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
            Step3ChangeFace = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepAutomatic;
            Step4AimToTarget = calibrationSteps.ElementAtOrDefault(3);
            Step5MeasureOnFace2 = calibrationSteps.ElementAtOrDefault(4) as ICalibrationStepAutomatic;
            Step6Results = calibrationSteps.ElementAtOrDefault(5) as ICalibrationStepResult;
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _changedEventListener.Add(value);
                // The step mapper is passed to the container's listener after every add, not only
                // the first one.
                _changedEventListener.GetListener().SetStepMapper(_stepMapper);
            }
            remove
            {
                _changedEventListener.Remove(value);
            }
        }

        public override sealed IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first read calls getSteps. The proxy's step vector is kept in
                // _stepVector, and each proxy step is mapped in the order the vector gives.
                if (_steps == null)
                {
                    _stepVector = _wrapperProxy.getSteps();
                    _steps = new List<ICalibrationStep>();
                    foreach (var stepProxy in _stepVector)
                    {
                        _steps.Add(_stepMapper.MapStep(stepProxy));
                    }
                }
                return _steps;
            }
        }

        /// <summary>
        /// This is an iterator, so the proxy is queried only when the result is enumerated, and
        /// again on each new enumeration.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            var parameterTypesVector = _wrapperProxy.listSupportedCalibrationParameterTypes();
            foreach (var proxy in parameterTypesVector)
            {
                yield return
                    MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>
                        .Map.MapValueToKey(proxy);
            }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // IgnoreWarning is the only type handled. Every other type throws
            // NotSupportedException.
            if (type == CalibrationParameterType.IgnoreWarning)
                return new CalibrationParameterIgnoreWarning(_wrapperProxy.createParameter(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(type)));
            else
                throw new NotSupportedException("Calibration parameter type is not supported");
        }

        /// <summary>
        /// This is also lazy. Each proxy requirement type is mapped back to its public enum key.
        /// </summary>
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            var parameterTypesVector = _wrapperProxy.listSupportedCalibrationRequirementTypes();
            foreach (var proxy in parameterTypesVector)
            {
                yield return
                    MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy
                        >.Map.MapValueToKey(proxy);
            }
        }

        /// <summary>
        /// The type is mapped to its proxy value, and the proxy's requirement is then wrapped by
        /// CreateRequirement.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            return
                MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
                .Map.CreateRequirement(_wrapperProxy.getCalibrationRequirement(
                    MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
                    .Map.MapKeyToValue(type)));
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the result depends only on type.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            return GetCalibrationRequirement(type);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // The public parameters are converted to their proxy form before the proxy call.
            _wrapperProxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(System.IAsyncResult ar)
        {
            // Completes the asynchronous operation identified by ar through AsyncHelper.
            AsyncHelper.EndMethod(ar);
        }
    }
}
