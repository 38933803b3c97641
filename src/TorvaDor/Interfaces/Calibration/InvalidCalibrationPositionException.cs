namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Raised when the instrument stands where a calibration cannot be measured: the vertical angle
    /// and distance reached, and which conditions failed.
    /// </summary>
    public class InvalidCalibrationPositionException : CalibrationException
    {
        /// <summary>
        /// Initializes a new instance of the InvalidCalibrationPositionException class.
        /// </summary>
        public InvalidCalibrationPositionException(double verticalAngle, double distance, bool isVerticalAngleOutOfRange, bool isDistanceOutOfRange, bool isTargetTooSmall, bool isTargetEnvironmentDisturbed, bool isInternalAccuracyOutOfRange, bool isInstrumentUnstable, bool isInstrumentTooMuchTilted, bool isLaserSignalTooWeak, bool isStrongAmbientLightDetected, int errorCode)
            : base("Invalid calibration position: vertical angle " + verticalAngle + ", distance " + distance +
                ", vertical angle out of range " + isVerticalAngleOutOfRange + ", distance out of range " + isDistanceOutOfRange +
                ", target too small " + isTargetTooSmall + ", target environment disturbed " + isTargetEnvironmentDisturbed +
                ", internal accuracy out of range " + isInternalAccuracyOutOfRange + ", instrument unstable " + isInstrumentUnstable +
                ", instrument too much tilted " + isInstrumentTooMuchTilted + ", laser signal too weak " + isLaserSignalTooWeak +
                ", strong ambient light " + isStrongAmbientLightDetected, errorCode)
        {
        }
    }
}
