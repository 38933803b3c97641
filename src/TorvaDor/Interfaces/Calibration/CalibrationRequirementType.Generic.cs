namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A requirement kind that also names the requirement interface handed out for it.
    /// </summary>
    public class CalibrationRequirementType<TCalibrationRequirement> : CalibrationRequirementType where TCalibrationRequirement : ICalibrationRequirement
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationRequirementType class.
        /// </summary>
        /// <param name="name">The name of the requirement kind.</param>
        public CalibrationRequirementType(string name)
            : base(name)
        {
        }
    }
}
