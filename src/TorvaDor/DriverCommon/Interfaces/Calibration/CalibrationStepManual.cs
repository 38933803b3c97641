/*
 * Manual calibration step that names the manual action to perform and can optionally run a
 * delegate once it is confirmed. Prepare does nothing.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    public class CalibrationStepManual : CalibrationStep, ICalibrationStepManual
    {
        private readonly Action<IEnumerable<ICalibrationParameter>> _action;

        public CalibrationStepManual( TorvaDor.Interfaces.Calibration.ManualAction manualAction )
            : base( TorvaDor.Interfaces.Calibration.CalibrationStepType.Manual )
        {
            // Without an action, Run still waits for confirm or cancel and then finishes without
            // doing anything.
            _action = ( p ) => { };
            this.ManualAction = manualAction;
        }
        public CalibrationStepManual( TorvaDor.Interfaces.Calibration.ManualAction manualAction, Action<IEnumerable<ICalibrationParameter>> action )
            : base( TorvaDor.Interfaces.Calibration.CalibrationStepType.Manual )
        {
            _action = ( p ) => { };

            this.ManualAction = manualAction;
            // Replaces the no-op delegate set above. A null action makes RunAction throw
            // NullReferenceException when the step runs.
            this._action = action;
        }

        protected override void RunAction( IEnumerable<ICalibrationParameter> parameters )
        {
            _action( parameters );
        }

        protected override void Prepare( IEnumerable<ICalibrationParameter> parameters ) { }

        public TorvaDor.Interfaces.Calibration.ManualAction ManualAction { get; private set; }
    }
}
