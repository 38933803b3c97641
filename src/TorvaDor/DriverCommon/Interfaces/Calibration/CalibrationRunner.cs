/*
 * Runs calibration steps in order and passes each of their state changes to a callback supplied by
 * the caller. Before a run, every listed step is reset. While a step runs, the runner is
 * subscribed to its StateChanged event and hands the sending step to the callback. A run stops at
 * the first step that does not end Finished. A result other than Finished, or an exception, resets
 * all steps again.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    public class CalibrationRunner
    {
        public delegate void OnCalibrationChangedDelegate( TorvaDor.Interfaces.Calibration.ICalibrationStep step );

        private readonly ICalibrationStep[] _steps;
        private readonly OnCalibrationChangedDelegate _handler;

        public CalibrationRunner( OnCalibrationChangedDelegate handler, params ICalibrationStep[] steps )
        {
            // initialize steps
            this._steps = steps;
            this._handler = handler;
        }

        public IEnumerable<ICalibrationStep> Steps { get { return _steps; } }

        /// <summary>
        /// The foreach casts each element to CalibrationStep, so a step with another
        /// ICalibrationStep type throws InvalidCastException.
        /// </summary>
        private void cancelProcessAndReset()
        {
            // reset all steps
            foreach ( CalibrationStep step in _steps )
            {
                step.Reset();
            }
        }

        public CalibrationState RunSteps( ICalibrationParameter[] parameters )
        {
            cancelProcessAndReset();

            CalibrationState finalResult = CalibrationState.Finished;

            // try/catch to be sure a minimum reset/cleanup is done for all steps always
            try
            {
                foreach ( CalibrationStep step in _steps )
                {
                    step.StateChanged += HandleCalibrationChanged;
                    finalResult = step.Run( parameters );
                    step.StateChanged -= HandleCalibrationChanged;
                    // Example: with three steps, if the second returns Cancelled, the third never
                    // runs and all steps are reset before Cancelled is returned.
                    if ( finalResult != CalibrationState.Finished ) break;
                }
            }
            catch ( Exception )
            {
                cancelProcessAndReset();
                throw;
            }

            if ( finalResult != CalibrationState.Finished )
            {
                cancelProcessAndReset();
            }
            return finalResult;
        }

        /// <summary>
        /// The given step need not be in the list. The resets only touch listed steps.
        /// </summary>
        public CalibrationState RunSingleStep( CalibrationStep calibrationStep, ICalibrationParameter[] parameters )
        {
            cancelProcessAndReset();

            CalibrationState finalResult = CalibrationState.Finished;

            // try/catch to be sure a minimum reset/cleanup is done for all steps always
            try
            {
                calibrationStep.StateChanged += HandleCalibrationChanged;
                finalResult = calibrationStep.Run( parameters );
                calibrationStep.StateChanged -= HandleCalibrationChanged;
            }
            catch ( Exception )
            {
                cancelProcessAndReset();
                throw;
            }

            if ( finalResult != CalibrationState.Finished )
            {
                cancelProcessAndReset();
            }
            return finalResult;
        }

        private void HandleCalibrationChanged( object sender, CalibrationStateChangedEventArgs ev )
        {
            // Progress in the event args is dropped, so the handler must read State from the step
            // itself.
            _handler( (ICalibrationStep)sender );
        }

    }
}
