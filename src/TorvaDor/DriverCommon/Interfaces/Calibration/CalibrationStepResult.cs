/*
 * Wraps a caller-supplied function that turns calibration parameters into calibration results. The
 * function runs only when Prepare is called. Its output is stored as a list that the lookup
 * methods query by result type. Before Prepare runs, the stored list is empty, so lookups find
 * nothing.
 */
using System;
using TorvaDor.Interfaces.Calibration;
using System.Collections.Generic;
using System.Linq;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// Calibration step for calculating a result
    /// </summary>
    public class CalibrationStepResult : CalibrationStep, ICalibrationStepResult
    {
        /// <summary>
        /// Creates a new calibration step with result.
        /// </summary>
        /// <param name="getResultsAction">Action for calculating the results, based on the parameters.</param>
        public CalibrationStepResult(Func<IEnumerable<ICalibrationParameter>, IEnumerable<ICalibrationResult>> getResultsAction) :
            base(CalibrationStepType.Result)
        {
            // The delegate is only stored here; it is not invoked until Prepare.
            _getResultsAction = getResultsAction;
        }
        
        #region Methods
        
        #region protected
        /// <summary>
        /// Prepares the results
        /// </summary>
        /// <param name="parameters"></param>
        protected override void Prepare(IEnumerable<ICalibrationParameter> parameters)
        {
            // ToList runs the delegate once and keeps a snapshot, so later lookups do not call it
            // again. Each Prepare replaces any earlier results. If the delegate returns null,
            // ToList throws.
            _calibrationResults = _getResultsAction(parameters).ToList();
        }
        #endregion

        #region public
        /// <inheritdoc />
        public bool HasCalibrationResult(CalibrationResultType type)
        {
            // Returns false before Prepare has run or when no stored result has the given type.
            return _calibrationResults.Any(a => a.CalibrationResultType == type);
        }

        /// <inheritdoc />
        public TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type)
            where TCalibrationResult : class, ICalibrationResult
        {
            // FirstOrDefault yields null when nothing matches, and the cast passes that null
            // through. A match of another class makes the cast throw InvalidCastException.
            return (TCalibrationResult)_calibrationResults.FirstOrDefault(a => a.CalibrationResultType == type);
        }

        /// <inheritdoc />
        public ICalibrationResult GetCalibrationResult(CalibrationResultType type)
        {
            // If several results share a type, only the first in the delegate's order is returned.
            return _calibrationResults.FirstOrDefault(a => a.CalibrationResultType == type);
        }
        #endregion

        #region implementation of abstract calibration step

        /// <inheritdoc />
        protected override void RunAction(IEnumerable<ICalibrationParameter> parameters)
        {
        }
        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Starts as an empty list, so queries made before Prepare return false or null instead of
        /// throwing.
        /// </summary>
        private IEnumerable<ICalibrationResult> _calibrationResults = new List<ICalibrationResult>();
        private readonly Func<IEnumerable<ICalibrationParameter>, IEnumerable<ICalibrationResult>> _getResultsAction;

        #endregion
    }
}
