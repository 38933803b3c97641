/*
 * Turns raw calibration step proxies into step objects based on their reported type, giving each
 * one the sensor and the original proxy.
 */
using System;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
    public class StepMapper
    {
        protected readonly ProxySensor ProxySensor;

        public StepMapper(ProxySensor proxySensor)
        {
            ProxySensor = proxySensor;
        }

        public virtual ICalibrationStep MapStep(ICalibrationStepProxy step)
        {
            switch (step.getType())
            {
                case CalibrationStepTypeProxy.CST_Manual:
                    return new CalibrationStepManual(ProxySensor, step);
                case CalibrationStepTypeProxy.CST_Automatic:
                    return new CalibrationStepAutomatic(ProxySensor, step);
                case CalibrationStepTypeProxy.CST_Result:
                    return new CalibrationStepResult(ProxySensor, step);
                default:
                    // Any step type other than manual, automatic or result throws, which aborts
                    // whatever mapping is in progress, such as building a step list.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
