namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A condition the calibration sets, e.g. on the vertical angle or the distance to the target.
    /// </summary>
    public interface ICalibrationRequirement
    {
        CalibrationRequirementType Type { get; }
    }
}
