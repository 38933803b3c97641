namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A calibration kind that also names the container class handed out for it.
    /// </summary>
    public class CalibrationType<TCalibrationContainer> : CalibrationType where TCalibrationContainer : CalibrationContainer
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationType class.
        /// </summary>
        /// <param name="name">The name of the calibration kind.</param>
        public CalibrationType(string name)
            : base(name)
        {
        }
    }
}
