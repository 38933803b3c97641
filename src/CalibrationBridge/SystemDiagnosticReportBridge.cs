/*
 * Wraps a diagnostic-report proxy as a SystemDiagnosticReport, converting between the public
 * calibration types and their proxy counterparts. Each call goes to the proxy, and the enum values
 * that cross the boundary are translated through the MappingTable instances. Steps are fetched
 * once, wrapped by a CalibrationStepMapper and cached. Subscriptions to step-changed events go
 * through a listener container built from the proxy's add and remove methods. That same mapper is
 * handed to the container's listener, so both paths use one mapper instance.
 */
using System;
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
    internal class SystemDiagnosticReportBridge : SystemDiagnosticReport
    {
        private readonly ISystemDiagnosticReportProxy reportProxy;

        /// <summary>
        /// A single mapper built from the sensor is shared by the Steps list and the step-changed
        /// listener.
        /// </summary>
        private readonly CalibrationStepMapper stepMapper;

        /// <summary>
        /// Null until Steps is first read; from then on it holds the mapped steps and every later
        /// read returns this same list without querying the proxy again.
        /// </summary>
        private List<ICalibrationStep> steps;

        /// <summary>
        /// Keeps the proxy vector that the cached steps were read from referenced by the bridge
        /// after the list is built.
        /// </summary>
        private ICalibrationStepVector stepVector;

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        public SystemDiagnosticReportBridge(ProxySensor proxySensor, ISystemDiagnosticReportProxy proxy)
        {
            this.reportProxy = proxy;
            this.stepMapper = new CalibrationStepMapper(proxySensor);
            // The container receives the proxy's own add and remove methods for step-changed
            // listeners, so subscribing and unsubscribing on this bridge are routed through it.
            this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        }

        public sealed override System.Collections.Generic.IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                if (steps == null)
                {
                    steps = new System.Collections.Generic.List<ICalibrationStep>();
                    stepVector = reportProxy.getSteps();
                    // The vector enumerator is disposed in the finally block, so it is released
                    // even if mapping a step throws.
                    ICalibrationStepVector.ICalibrationStepVectorEnumerator enumerator = stepVector.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            ICalibrationStepProxy current = enumerator.Current;
                            steps.Add(stepMapper.MapStep(current));
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }

                return steps;
            }
        }

        public override event System.EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                stepChangedListeners.Add(value);
                // After each handler is added, the container's listener is given the shared
                // mapper, the same instance Steps uses to wrap proxy steps.
                stepChangedListeners.GetListener().SetStepMapper(stepMapper);
            }
            remove
            {
                stepChangedListeners.Remove(value);
            }
        }

        /// <summary>
        /// Iterator method: the proxy is queried only when enumeration actually starts. Each proxy
        /// type is translated back to the public enum through the parameter mapping table as it is
        /// yielded.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            CalibrationParameterTypeVector parameterTypes = reportProxy.listSupportedCalibrationParameterTypes();
            CalibrationParameterTypeVector.CalibrationParameterTypeVectorEnumerator enumerator = parameterTypes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    CalibrationParameterTypeProxy current = enumerator.Current;
                    yield return MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapValueToKey(current);
                }
            }
            finally
            {
                // Reached when the loop ends or when the caller disposes the sequence early, for
                // example a foreach that breaks after the first type.
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Only IgnoreWarning and ReportFilePath are handled. Each is mapped to its proxy type,
        /// created by the proxy and wrapped in its matching class, and any other value throws
        /// NotSupportedException.
        /// </summary>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            if (parameterType == CalibrationParameterType.IgnoreWarning)
            {
                CalibrationParameterTypeProxy value = MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(parameterType);
                ICalibrationParameterProxy proxy = reportProxy.createParameter(value);
                return new CalibrationParameterIgnoreWarning(proxy);
            }

            if (parameterType == CalibrationParameterType.ReportFilePath)
            {
                CalibrationParameterTypeProxy value = MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(parameterType);
                ICalibrationParameterProxy proxy = reportProxy.createParameter(value);
                return new CalibrationParameterReportFilePath(proxy);
            }

            throw new System.NotSupportedException("Calibration parameter type is not supported");
        }

        /// <summary>
        /// Uses the same deferred, dispose-in-finally pattern as ListSupportedParameterTypes, but
        /// with the requirement type mapping table.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            CalibrationRequirementTypeVector requirementTypes = reportProxy.listSupportedCalibrationRequirementTypes();
            CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator enumerator = requirementTypes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    CalibrationRequirementTypeProxy current = enumerator.Current;
                    yield return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(current);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType)
        {
            // Maps the public requirement type to its proxy type and fetches that requirement from
            // the proxy. The mapping table then builds the public requirement object from the
            // proxy result.
            CalibrationRequirementTypeProxy value = MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(requirementType);
            return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(reportProxy.getCalibrationRequirement(value));
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType requirementType, System.Collections.Generic.IEnumerable<ICalibrationParameter> parameters)
        {
            // Returns the same result as the one-argument overload for the given type.
            return GetCalibrationRequirement(requirementType);
        }

        public override void RunCalibrationBlocking(System.Collections.Generic.IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are converted to proxy form through the parameter mapping table before
            // the call, and this method returns only when the proxy's blocking run returns.
            reportProxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(System.IAsyncResult asyncResult)
        {
            // Completing an asynchronous run is handed entirely to AsyncHelper.EndMethod with the
            // given result.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
