/*
 * Speed measurement-mode parameter that accepts only the two speed modes it lists, throwing
 * ArgumentException for any other mode assigned to Mode.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Speed measurement parameter.
    /// </summary>
    public class MeasurementParameterSpeed : IMeasurementParameterMode
    {
        private MeasurementMode _measurementMode;


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.Mode;


        /// <inheritdoc/>
        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            // An iterator, so each call yields a fresh sequence in this order; the Mode setter
            // enumerates it again on every assignment.
            yield return MeasurementMode.Speed;
            yield return MeasurementMode.SpeedNoPrism;
        }

        /// <inheritdoc/>
        public virtual MeasurementMode Mode
        {
            get
            {
                return _measurementMode;
            }
            set
            {
                // Contains walks the two yielded modes, and a rejected value leaves the stored
                // mode unchanged.
                if (!ListSupportedMeasurementModes().Contains(value))
                {
                    throw new System.ArgumentException("Speed is not supported.", nameof(value));
                }
                else
                {
                    _measurementMode = value;
                }
            }
        }
    }
}
