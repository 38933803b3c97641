namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>CalibrationRequirementSlopeDistance implements interface TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationRequirementSlopeDistance.</summary>
    public class CalibrationRequirementSlopeDistance : TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationRequirementSlopeDistance
    {
        /// <summary>Minimum slope distance in meters.</summary>
        private double _slopeDistanceMin;
        /// <summary>Maximum slope distance in meters.</summary>
        private double _slopeDistanceMax;

        /// <summary>Create an object describing the requirements that need to be
        /// met in terms of the slope distance for measurements used for calibration.</summary>
        /// <param name="slopeDistanceMin">Minimum slope distance in meters.</param>
        /// <param name="slopeDistanceMax">Maximum slope distance in meters.</param>
        public CalibrationRequirementSlopeDistance(double slopeDistanceMin, double slopeDistanceMax)
        {
            // Minimum and maximum are stored without checking that the minimum does not exceed the
            // maximum, so an inverted pair such as 50 and 2 meters is kept as is. Both are private
            // set, making the requirement fixed once built; assignment order does not matter.
            SlopeDistanceMax = slopeDistanceMax;
            SlopeDistanceMin = slopeDistanceMin;
        }

        /// <summary>
        /// This fixed type tag is what tells a caller holding only the general requirement
        /// interface that it may read SlopeDistanceMin and SlopeDistanceMax; changing it would
        /// mismatch the tag and the data the object carries.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationRequirementType Type => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationRequirementTypeTotalstation.SlopeDistance;

        /// <summary>Minimum slope distance in meters.</summary>
        public double SlopeDistanceMin { get => _slopeDistanceMin; private set => _slopeDistanceMin = value; }
        /// <summary>Maximum slope distance in meters.</summary>
        public double SlopeDistanceMax { get => _slopeDistanceMax; private set => _slopeDistanceMax = value; }
    }
}
