namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>CalibrationRequirementVerticalAngle implements interface TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationRequirementVerticalAngle.</summary>
    public class CalibrationRequirementVerticalAngle : TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationRequirementVerticalAngle
    {
        /// <summary>The minimum vertical angle in seconds.</summary>
        private double _verticalAngleMin;
        /// <summary>The maximum vertical angle in seconds.</summary>
        private double _verticalAngleMax;

        /// <summary>Create an object used to get the minimum and maximum vertical angle in seconds for
        /// measurements used for calibration.</summary>
        /// <param name="verticalAngleMin">The minimum vertical angle in seconds.</param>
        /// <param name="verticalAngleMax">The maximum vertical angle in seconds.</param>
        public CalibrationRequirementVerticalAngle(double verticalAngleMin, double verticalAngleMax)
        {
            // The bounds are stored unchecked: no ordering between minimum and maximum is
            // enforced, and no range is imposed, so any double in seconds is accepted. Both
            // setters are private, so the limits stay as constructed.
            VerticalAngleMin = verticalAngleMin;
            VerticalAngleMax = verticalAngleMax;
        }

        /// <summary>
        /// The fixed tag identifies this requirement as a vertical angle limit for a caller holding
        /// only the general requirement interface; it must stay paired with the vertical angle
        /// bounds this class exposes.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationRequirementType Type => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationRequirementTypeTotalstation.VerticalAngle;

        /// <summary>The minimum vertical angle in seconds.</summary>
        public double VerticalAngleMin { get => _verticalAngleMin; private set => _verticalAngleMin = value; }
        /// <summary>The maximum vertical angle in seconds.</summary>
        public double VerticalAngleMax { get => _verticalAngleMax; private set => _verticalAngleMax = value; }
    }
}
