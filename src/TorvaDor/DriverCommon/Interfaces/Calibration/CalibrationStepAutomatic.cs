/*
 * Automatic calibration step whose work is a delegate supplied by the driver. Prepare does
 * nothing, so after confirmation Run passes the parameter array straight to that delegate.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    public class CalibrationStepAutomatic : CalibrationStep, ICalibrationStepAutomatic
    {
        private readonly Action<IEnumerable<ICalibrationParameter>> _action;

        public CalibrationStepAutomatic( TorvaDor.Interfaces.Calibration.AutomaticAction automaticAction, Action<IEnumerable<ICalibrationParameter>> action )
            : base( TorvaDor.Interfaces.Calibration.CalibrationStepType.Automatic )
        {
            this.AutomaticAction = automaticAction;
            this._action = action;
        }

        /// <summary>
        /// Set once in the constructor and only exposed through the interface, never read by the
        /// step.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.AutomaticAction AutomaticAction { get; private set; }

        protected override void RunAction( IEnumerable<ICalibrationParameter> parameters )
        {
            _action( parameters );
        }

        protected override void Prepare( IEnumerable<ICalibrationParameter> parameters ) { }

    }
}
