/*
 * Adapts a proxy field-calibration object to the FieldCalibrationAutomatic contract by forwarding
 * each call to the proxy and translating values between the proxy types and the public calibration
 * types. Calibration steps are read from the proxy once, mapped through a shared
 * CalibrationStepMapper and cached. The constructor triggers that first read so the first step can
 * be exposed as Step1FieldCalibration. Step-changed subscriptions go through a listener container
 * that registers with the proxy's add and remove methods and hands the same mapper to the
 * listener. Parameter and requirement types cross the boundary through the CalibrationParameterMap
 * and RequirementTypeMap lookups.
 */
using System.Linq;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.DriverProxy.Common.Bridge;
using System;
using System.Collections.Generic;

using TorvaDor.DriverCommon;
using AsyncHelper = TorvaDor.DriverCommon.AsyncHelper;

namespace CalibrationBridge
{
    class FieldCalibrationBridge : FieldCalibrationAutomatic
    {
        private readonly IFieldCalibrationAutomaticProxy proxy;
        private readonly CalibrationStepMapper stepMapper;
        /// <summary>
        /// Null until Steps is first read; after that it holds the mapped list for the lifetime of
        /// this object.
        /// </summary>
        private List<ICalibrationStep> steps;
        private ICalibrationStepVector stepVector;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs,
            CalibrationStepChangedListener> stepChangedListeners;

        public FieldCalibrationBridge(ProxySensor proxySensor, IFieldCalibrationAutomaticProxy proxy)
        {
            this.proxy = proxy;
            this.stepMapper = new CalibrationStepMapper(proxySensor);
            this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
            // Reading Steps here performs the one-time load from the proxy. ElementAtOrDefault(0)
            // yields null for an empty list, and the "as" cast yields null when the first step is
            // not an ICalibrationStepAutomatic, so Step1FieldCalibration may be null.
            List<ICalibrationStep> calibrationSteps = Steps.ToList();
            Step1FieldCalibration = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepAutomatic;
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first read queries the proxy, so steps the proxy reports later are not
                // picked up.
                if (steps == null)
                {
                    stepVector = proxy.getSteps();

                    steps = new List<ICalibrationStep> ();

                    using (ICalibrationStepVector.ICalibrationStepVectorEnumerator enumerator = stepVector.GetEnumerator ())
                        while (enumerator.MoveNext ()) {
                            ICalibrationStepProxy stepProxy = enumerator.Current;
                            steps.Add (stepMapper.MapStep (stepProxy));
                        }
                }
                
                return steps;
            }
        }
        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged {
            add {
                stepChangedListeners.Add (value);
                // Hands the container's listener the same mapper used for Steps, after the handler
                // has been added.
                stepChangedListeners.GetListener ().SetStepMapper (stepMapper);
            }
            remove => stepChangedListeners.Remove (value);
        }

        /// <summary>
        /// Because this is an iterator, the proxy is queried only when the result is enumerated,
        /// and again on every new enumeration.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            CalibrationParameterTypeVector types = proxy.listSupportedCalibrationParameterTypes();
            using (CalibrationParameterTypeVector.CalibrationParameterTypeVectorEnumerator enumerator = types.GetEnumerator())
                while (enumerator.MoveNext ()) {
                    CalibrationParameterTypeProxy typeProxy = enumerator.Current;
                    yield return CalibrationParameterMap.Map.MapValueToKey (typeProxy);
                }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // IgnoreWarning is the only type built here; any other type, even one listed by
            // ListSupportedParameterTypes, throws.
            if (type == CalibrationParameterType.IgnoreWarning) {
                return new CalibrationParameterIgnoreWarning (proxy.createParameter (
                    CalibrationParameterMap.Map.MapKeyToValue (type)));
            }
            throw new NotSupportedException ("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes ()
        {
            CalibrationRequirementTypeVector types = proxy.listSupportedCalibrationRequirementTypes();
            using (CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator enumerator = types.GetEnumerator())
                while (enumerator.MoveNext ()) {
                    CalibrationRequirementTypeProxy typeProxy = enumerator.Current;
                    yield return RequirementTypeMap.Map.MapValueToKey (typeProxy);
                }
        }

        /// <summary>
        /// The public type is mapped to the proxy type, and the proxy's answer is wrapped back into
        /// a public requirement by the same map.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement (CalibrationRequirementType type) => 
            RequirementTypeMap.Map.CreateRequirement (proxy.getCalibrationRequirement (RequirementTypeMap.Map.MapKeyToValue (type)));

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters) => 
            GetCalibrationRequirement (type);

        /// <summary>
        /// The parameters are converted to their proxy form first, and the call blocks until the
        /// proxy's run returns.
        /// </summary>
        public override void RunCalibrationBlocking (IEnumerable<ICalibrationParameter> parameters) => 
            proxy.runCalibrationBlocking (CalibrationParameterMap.Map.MapCalibrationParameters(parameters));

        public override void EndRunCalibration(IAsyncResult asyncResult) => AsyncHelper.EndMethod (asyncResult);
    }
}
