/*
 * Holds a minimum-elevation mask value that is kept inside inclusive bounds fixed at construction.
 */
using System;
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterMinElevation : ISatelliteMaskParameterMinElevation
    {
        #region Implementation of ISatelliteMaskParameterMinElevation
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.MinElevation; }
        }

        private double _minElevation;
        public double MinElevationMinimum { get; private set; }
        public double MinElevationMaximum { get; private set; }
        public virtual double MinElevation
        {
            get { return _minElevation; }
            set
            {
                // Bounds are inclusive: with minimum 0 and maximum 90, setting 90 succeeds, while
                // -1 or 91 throws ArgumentOutOfRangeException and the stored value stays as it
                // was.
                if (value < MinElevationMinimum)
                    throw new ArgumentOutOfRangeException("value",
                        String.Format("value must be bigger or equal to {0}",MinElevationMinimum));
                if (value > MinElevationMaximum)
                    throw new ArgumentOutOfRangeException("value",
                        String.Format("value must be smaller or equal to {0}", MinElevationMaximum));
                _minElevation = value;
            }
        }
        #endregion

        /// <summary>
        /// Assigns the field directly, so a new instance starts at the minimum without running the
        /// setter's checks; the bounds cannot change afterwards because their setters are private.
        /// </summary>
        public SatelliteMaskParameterMinElevation(double minElevationMinimum, double minElevationMaximum)
        {
            MinElevationMinimum = minElevationMinimum;
            MinElevationMaximum = minElevationMaximum;
            _minElevation = minElevationMinimum;
        }
    }
}
