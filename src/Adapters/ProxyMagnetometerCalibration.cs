/*
 * Adapts a magnetometer calibration proxy to the MagnetometerCalibration base type. Construction
 * stores the proxy, creates a StepMapper, and then reads Steps. That read fetches the proxy's step
 * vector once and caches the mapped steps, and the first manual one is exposed as Step1Rotate3D.
 * Handlers for CalibrationStepChanged are routed through a listener bridge bound to the proxy's
 * add and remove listener calls. Calibration runs go straight to the proxy after the parameters
 * are mapped, and no parameters or requirements are offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;
using Bridge = TorvaDor.DriverProxy.Common.Bridge;

namespace Adapters
{
    internal class ProxyMagnetometerCalibration : MagnetometerCalibration
    {
        private readonly IMagnetometerCalibrationProxy m_Proxy;

        internal ProxyMagnetometerCalibration(Bridge.ProxySensor proxySensor, IMagnetometerCalibrationProxy proxy)
        {
            this.m_Proxy = proxy;

            this.m_StepMapper = new Bridge.Features.Calibration.StepMapper(proxySensor);

            // The Steps getter reads m_Proxy and m_StepMapper, so both assignments must stay
            // before this line. FirstOrDefault gives null when there is no Manual step, and `as`
            // gives null if the step is not an ICalibrationStepManual, so Step1Rotate3D may be
            // null.
            Step1Rotate3D = this.Steps.FirstOrDefault(step => step.Type == CalibrationStepType.Manual) as ICalibrationStepManual;

            // The container is handed delegates that call the proxy's add and remove listener
            // methods.
            this.m_StepChangedListeners = new Bridge.ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, l => proxy.addCalibrationStepChangedListener(l), l => proxy.removeCalibrationStepChangedListener(l));
        }

        #region CalibrationContainer
        /// <summary>
        /// Stays null until the first read of Steps. From then on the same list is returned, since
        /// the getter only fills it when it is null.
        /// </summary>
        private List<ICalibrationStep> m_Steps = null;
        /// <summary>
        /// Holds the vector from getSteps for as long as the mapped list built from it.
        /// </summary>
        private ICalibrationStepVector m_StepVector;
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                if (this.m_Steps == null)
                {
                    this.m_Steps = new List<ICalibrationStep>();
                    this.m_StepVector = this.m_Proxy.getSteps();
                    foreach (var step in this.m_StepVector)
                    {
                        m_Steps.Add(this.m_StepMapper.MapStep(step));
                    }
                }
                return this.m_Steps;
            }
        }
        #endregion CalibrationContainer

        private readonly Bridge.Features.Calibration.StepMapper m_StepMapper;
        private readonly Bridge.ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> m_StepChangedListeners;
        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                this.m_StepChangedListeners.Add(value);
                // Each subscription also sets the container's listener to use this adapter's
                // StepMapper, the same instance that maps Steps.
                this.m_StepChangedListeners.GetListener().SetStepMapper(this.m_StepMapper);
            }
            remove
            {
                this.m_StepChangedListeners.Remove(value);
            }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Empty, so every call to CreateParameter below throws ArgumentException.
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new ArgumentException("Unsupported parameter", nameof(type));
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            return Enumerable.Empty<CalibrationRequirementType>();
        }

        /// <summary>
        /// Both overloads reject every type, consistent with the empty requirement list above.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new ArgumentException("Unsupported CalibrationRequirement", nameof(type));
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            throw new ArgumentException("Unsupported CalibrationRequirement", nameof(type));
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are mapped by CalibrationParameterMap before the blocking proxy call.
            this.m_Proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Ending an asynchronous run is delegated wholly to AsyncHelper.EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
