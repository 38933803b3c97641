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
    /// <summary>
    /// Adapts the native trunnion axis calibration proxy to the calibration base class, mapping
    /// steps, requirement types and parameters between proxy enums and interface types.
    /// </summary>
    class TrunnionAxisCalibrationDriver : TrunnionAxisErrorCalibration
    {
        private readonly ITrunnionAxisErrorCalibrationProxy proxy;
        private readonly CalibrationStepMapper stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

        public TrunnionAxisCalibrationDriver(ProxySensor proxySensor, ITrunnionAxisErrorCalibrationProxy proxy)
        {
            this.proxy = proxy;
            this.stepMapper = new CalibrationStepMapper(proxySensor);
            this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        }
        /// <summary>
        /// Filled on first read of Steps and then reused, so later changes on the proxy side are
        /// not seen here.
        /// </summary>
        private List<ICalibrationStep> steps;
        /// <summary>
        /// Kept alongside the mapped list so the vector returned by the proxy stays referenced for
        /// as long as the steps that were mapped from it.
        /// </summary>
        private ICalibrationStepVector stepVector;

        #region Steps

        /// <summary>
        /// Gets the steps for the calibration element.
        /// </summary>
        /// <value>
        /// The steps.
        /// </value>
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // The step list is built once only; a null list is the only signal that it has not
                // been built yet, and there is no locking around it.
                if (this.steps == null)
                {
                    this.stepVector = this.proxy.getSteps();
                    this.steps = new List<ICalibrationStep>();
                    foreach (ICalibrationStepProxy step in this.stepVector)
                    {
                        // Steps are mapped in the order the proxy vector yields them, so the order
                        // of this list follows the driver's sequence.
                        this.steps.Add(this.stepMapper.MapStep(step));
                    }
                }

                return this.steps;
            }
        }

        /// <summary>
        /// Occurs when a step has changed the status in the calibration sequence.
        /// </summary>
        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                // The handler is added before the mapper is set, so the listener exists when
                // SetStepMapper is called on it.
                this.stepChangedListeners.Add(value);
                // The mapper is set again on every subscription so that step events reach handlers
                // as mapped steps rather than proxy steps.
                this.stepChangedListeners.GetListener().SetStepMapper(this.stepMapper);
            }

            remove
            {
                // Removing a handler does not clear the mapper that was set on the listener.
                this.stepChangedListeners.Remove(value);
            }
        }

        #endregion Steps

        /// <summary>
        /// Lists the supported parameter types.
        /// </summary>
        /// <returns>A list of parameter types.</returns>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // No parameter types are offered, which matches CreateParameter throwing for every
            // type.
            return Enumerable.Empty<CalibrationParameterType>();
        }

        /// <summary>
        /// Creates the parameter for the given type.
        /// </summary>
        /// <param name="type">Type of the parameter to create.</param>
        /// <returns>A new parameter.</returns>
        /// <exception cref="ArgumentException">Thrown when a parameter is not supported.</exception>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // This throws for every type, including any type a caller might get from
            // ListSupportedParameterTypes, since that list is always empty.
            throw new ArgumentException("Unsupported parameter", nameof(type));
        }

        /// <summary>
        /// Lists the supported calibration requirement types.
        /// </summary>
        /// <returns>A list of calibration requirement types.</returns>
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // This is an iterator, so the proxy is queried only when the result is enumerated, and
            // again on each new enumeration.
            foreach (CalibrationRequirementTypeProxy value in this.proxy.listSupportedCalibrationRequirementTypes())
            {
                yield return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(value);
            }
        }

        /// <summary>
        /// Gets the calibration requirement.
        /// </summary>
        /// <param name="type">The type of the requirement.</param>
        /// <returns></returns>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // The type goes through the key-to-value map to reach the proxy, and the proxy's
            // result is wrapped back into an interface requirement.
            return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(this.proxy.getCalibrationRequirement(MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
        }

        /// <summary>
        /// Gets the calibration requirement.
        /// </summary>
        /// <param name="type">The type of the requirement.</param>
        /// <param name="parameters">The parameters to be used in the calibration requirement calculation.</param>
        /// <returns></returns>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are ignored; because no parameter types are supported, the result
            // equals the overload without parameters.
            return GetCalibrationRequirement(type);
        }

        /// <summary>
        /// Runs the calibration. This method will block the calling thread.
        /// </summary>
        /// <param name="parameters">The parameters for the operation.</param>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are turned into their proxy form before the call, which blocks the
            // calling thread until the driver returns.
            this.proxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
        }

        /// <summary>
        /// Waits for a calibration to complete.
        /// </summary>
        /// <param name="asyncResult">The async result received from a BeginRunCalibration call.</param>
        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // The async result must come from this instance's begin call; the helper waits for
            // completion and ends the operation.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
