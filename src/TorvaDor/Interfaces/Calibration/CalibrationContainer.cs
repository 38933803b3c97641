using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// One calibration procedure: its steps, the parameters it takes and the requirements it sets.
    /// The kinds of calibrations derive from it and name their steps; drivers implement those.
    /// </summary>
    public abstract class CalibrationContainer
    {
        /// <summary>
        /// Gets the kind of this calibration.
        /// </summary>
        public abstract CalibrationType Type { get; }

        /// <summary>
        /// Gets the steps of this calibration in the order they run.
        /// </summary>
        public abstract IEnumerable<ICalibrationStep> Steps { get; }

        /// <summary>
        /// Raised when a step of this calibration changes.
        /// </summary>
        public virtual event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged;

        public abstract IEnumerable<CalibrationParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// True for a parameter type that ListSupportedParameterTypes lists.
        /// </summary>
        public bool IsSupported(CalibrationParameterType type)
        {
            return ListSupportedParameterTypes().Contains(type);
        }

        public abstract ICalibrationParameter CreateParameter(CalibrationParameterType type);

        public abstract IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes();

        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type);

        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// The requirement of a typed requirement type, as that type.
        /// </summary>
        public TRequirement GetCalibrationRequirement<TRequirement>(CalibrationRequirementType<TRequirement> type, IEnumerable<ICalibrationParameter> parameters) where TRequirement : class, ICalibrationRequirement
        {
            return (TRequirement)GetCalibrationRequirement((CalibrationRequirementType)type, parameters);
        }

        /// <summary>
        /// Runs the calibration; blocks until its last step has finished or the calibration was cancelled.
        /// </summary>
        /// <param name="parameters">The parameters to run with.</param>
        public abstract void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// Starts <see cref="RunCalibrationBlocking"/> asynchronously.
        /// </summary>
        public virtual IAsyncResult BeginRunCalibration(IEnumerable<ICalibrationParameter> parameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(RunCalibrationBlocking, parameters, callback, state);
        }

        /// <summary>
        /// Starts <see cref="RunCalibrationBlocking"/> asynchronously.
        /// </summary>
        public virtual IAsyncResult BeginRunCalibration(IEnumerable<ICalibrationParameter> parameters, AsyncCallback callback)
        {
            return BeginRunCalibration(parameters, callback, null);
        }

        /// <summary>
        /// Waits for a run started with <see cref="BeginRunCalibration(IEnumerable{ICalibrationParameter}, AsyncCallback, object)"/>.
        /// </summary>
        public virtual void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Raises <see cref="CalibrationStepChanged"/> for a step that changed; drivers hand it to
        /// their CalibrationRunner.
        /// </summary>
        /// <param name="step">The changed step.</param>
        protected void OnCalibrationStepChanged(ICalibrationStep step)
        {
            CalibrationStepChanged?.Invoke(this, new CalibrationStepChangedEventArgs(step));
        }
    }
}
