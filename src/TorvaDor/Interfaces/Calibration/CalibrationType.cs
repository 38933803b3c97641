namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Kind of calibration; every kind is one shared instance. The sensor families add kinds in derived classes.
    /// </summary>
    public class CalibrationType
    {
        public static readonly CalibrationType None = new CalibrationType("None");
        public static readonly CalibrationType<TiltSensorCalibration> TiltSensorCalibration = new CalibrationType<TiltSensorCalibration>("TiltSensorCalibration");
        public static readonly CalibrationType<MagnetometerCalibration> MagnetometerCalibration = new CalibrationType<MagnetometerCalibration>("MagnetometerCalibration");
        public static readonly CalibrationType<MagnetometerAlignment> MagnetometerAlignment = new CalibrationType<MagnetometerAlignment>("MagnetometerAlignment");

        /// <summary>
        /// Initializes a new instance of the CalibrationType class.
        /// </summary>
        /// <param name="name">The name of the calibration kind.</param>
        protected CalibrationType(string name)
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
