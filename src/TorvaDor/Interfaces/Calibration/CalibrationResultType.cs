using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Kind of calibration result; every kind is one shared instance. The sensor families add kinds in derived classes.
    /// </summary>
    public class CalibrationResultType
    {
        public static readonly CalibrationResultType<IImuCenteringAlignmentError> ImuCenteringAlignmentError = new CalibrationResultType<IImuCenteringAlignmentError>("IMU Centering Alignment Error");

        /// <summary>
        /// Initializes a new instance of the CalibrationResultType class.
        /// </summary>
        /// <param name="name">The name of the result kind.</param>
        protected CalibrationResultType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
