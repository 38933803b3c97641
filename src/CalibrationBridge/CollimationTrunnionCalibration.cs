/*
 * Adapts a native calibration proxy, reached through generated wrapper types, to the managed
 * collimation and trunnion-axis calibration interface. The constructor builds a step mapper and a
 * listener container over the proxy, then reads the step list once to assign five typed step
 * properties by position. Steps are mapped on first access and cached, so later reads return the
 * same wrapper objects. Requirement types and requirements pass through a shared mapping table in
 * both directions, and running a calibration converts the managed parameters before calling the
 * blocking proxy method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
    internal class CollimationTrunnionCalibration : CollimationAndTrunnionAxisErrorCalibration
    {
        private readonly ICollimationAndTrunnionAxisErrorCalibrationProxy _proxy;
        /// <summary>
        /// One mapper serves both the step list and the change listener, so steps from either path
        /// are translated the same way.
        /// </summary>
        private readonly CalibrationStepMapper _dllExportMapper;

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs,
            CalibrationStepChangedListener> _listenerContainer;

        public CollimationTrunnionCalibration(ProxySensor proxySensor, ICollimationAndTrunnionAxisErrorCalibrationProxy proxy)
        {
            this._proxy = proxy;
            this._dllExportMapper = new CalibrationStepMapper(proxySensor);
            // The proxy's add and remove methods are handed over as delegates, so the container
            // registers with the proxy as handlers come and go.
            this._listenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here fills the cache; ElementAtOrDefault with an as-cast leaves a
            // property null when the proxy returns fewer steps or a step of another kind, e.g.
            // with three steps Step4MeasureLoop and Step5Results are null.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            Step1MeasureLoop = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
            Step2Results = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepResult;
            Step3NextCalibration = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepManual;
            Step4MeasureLoop = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepManual;
            Step5Results = calibrationSteps.ElementAtOrDefault(4) as ICalibrationStepResult;
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _listenerContainer.Add(value);
                // Each subscription passes the mapper to the container's current listener, so
                // raised events carry mapped steps.
                _listenerContainer.GetListener().SetStepMapper(_dllExportMapper);
            }
            remove { _listenerContainer.Remove(value); }
        }

        private List<ICalibrationStep> _steps;
        private ICalibrationStepVector _swigEnumerationOfSteps;

        public sealed override System.Collections.Generic.IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // The list is built only on the first read; later reads return it unchanged even
                // if the proxy's steps change.
                if (_steps == null)
                {
                    _steps = new List<ICalibrationStep>();
                    _swigEnumerationOfSteps = _proxy.getSteps();

                    using (ICalibrationStepVector.ICalibrationStepVectorEnumerator enumerator = _swigEnumerationOfSteps.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ICalibrationStepProxy currentProxy = enumerator.Current;
                            _steps.Add(_dllExportMapper.MapStep(currentProxy));
                        }
                    }
                }

                return _steps;
            }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // An empty list matches CreateParameter, which rejects every type.
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new ArgumentException("Unsupported parameter", "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // As an iterator, the proxy is queried only when enumeration starts, and the using
            // block disposes the enumerator when enumeration ends or is disposed early.
            using (CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator collection =
                _proxy.listSupportedCalibrationRequirementTypes().GetEnumerator())
            {
                while (collection.MoveNext())
                {
                    var proxyEnum = collection.Current;
                    yield return
                        MappingTable<RequirementTypeMap, CalibrationRequirementType,
                            CalibrationRequirementTypeProxy>.Map.MapValueToKey(proxyEnum);
                }
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // The managed type is mapped to its proxy value, the proxy is queried, and the table
            // wraps the result as a managed requirement.
            return
                MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
                    .Map.CreateRequirement(
                        _proxy.getCalibrationRequirement(
                            MappingTable<RequirementTypeMap, CalibrationRequirementType,
                                CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
        }


        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type,
            IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are ignored; the result is the same as the single-argument overload.
            return GetCalibrationRequirement(type);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameterList)
        {
            // Blocks until the proxy call returns.
            _proxy.runCalibrationBlocking(
                MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
                    .MapCalibrationParameters(parameterList));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completion of an asynchronous run is left to AsyncHelper, which receives the handle
            // as passed in.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
