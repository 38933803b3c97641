/*
 * Holds the active calibration type and answers type queries against the calibrations a subclass
 * exposes through the abstract Calibrations property. Changing ActiveCalibrationType to a
 * different value stores it, then calls OnActiveCalibrationTypeChanged, which raises
 * ActiveCalibrationTypeChanged. Every lookup re-reads Calibrations and matches entries by their
 * Type, so a subclass can change that sequence between calls.
 */
using System;
using TorvaDor.Interfaces.Calibration;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.Utilities;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// Base class for implementing CIF calibration interfaces
    /// </summary>
    public abstract class SsiCalibrationBase : ISsiCalibration
    {
        #region properties

        #region public

        /// <inheritdoc />
        public virtual CalibrationType ActiveCalibrationType
        {
            get => _activeCalibrationType;
            set
            {
                // Assigning the current value again does nothing. For example, changing from None
                // to a new type raises one event, but setting that same type a second time raises
                // none.
                if (value == _activeCalibrationType) return;
                _activeCalibrationType = value;
                // The field is updated first, so handlers that read ActiveCalibrationType see the
                // new value.
                OnActiveCalibrationTypeChanged(_activeCalibrationType);
            }
        }

        /// <inheritdoc />
        public virtual bool HasCalibration(CalibrationType calibrationType)
        {
            // Gives the same answer as testing GetCalibration for null, without a cast.
            return Calibrations.Any(a => a.Type == calibrationType);
        }

        /// <inheritdoc />
        public virtual CalibrationContainer GetCalibration(CalibrationType calibrationType)
        {
            // Returns the first container of the given type, or null when Calibrations has none.
            return Calibrations.FirstOrDefault(a => a.Type == calibrationType);
        }
        
        /// <inheritdoc />
        public virtual IEnumerable<CalibrationType> ListSupportedCalibrationsTypes()
        {
            // Select is deferred, so the result reflects Calibrations when it is enumerated, not
            // when this method is called. Duplicate types appear once for each container.
            return Calibrations.Select(a => a.Type);
        }

        /// <inheritdoc />
        public virtual TCalibrationContainer GetCalibration<TCalibrationContainer>(CalibrationType<TCalibrationContainer> calibrationType)
            where TCalibrationContainer : CalibrationContainer
        {
            // Gives null when no container matches. If the matching container is not a
            // TCalibrationContainer, the cast throws.
            return (TCalibrationContainer)Calibrations.FirstOrDefault(a => a.Type == calibrationType);
        }

        #endregion

        #region protected

        /// <summary>
        /// All available calibrations
        /// </summary>
        protected abstract IEnumerable<CalibrationContainer> Calibrations { get; }

        #endregion

        #endregion

        #region events

        #region public

        /// <summary>
        /// Raised when the <see cref="ActiveCalibrationType"/> property value has changed.
        /// </summary>
        public virtual event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged;

        #endregion

        #region protected

        /// <summary>
        /// Called when the <see cref="ActiveCalibrationType"/> property value has changed.
        /// </summary>
        /// <param name="activeType">The new active calibration type.</param>
        protected virtual void OnActiveCalibrationTypeChanged(CalibrationType activeType)
        {
            // With no subscribers the null-conditional call does nothing.
            ActiveCalibrationTypeChanged?.Invoke(this, new CalibrationTypeEventArgs(activeType));
        }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Constructor initializes with <see cref="CalibrationType.None"/>
        /// </summary>
        protected SsiCalibrationBase()
        {
        }

        #endregion

#region ISsiInterface

        /// <inheritdoc />
        public TorvaDor.InterfaceType InterfaceType
        {
            // The value is constant and independent of calibration state.
            get { return TorvaDor.Interfaces.InterfaceType.Calibration; }
        }

#endregion

        #region fields

        /// <summary>
        /// Initialized here rather than in the constructor, so every instance starts with None.
        /// </summary>
        private CalibrationType _activeCalibrationType = CalibrationType.None;

        #endregion
    }
}
