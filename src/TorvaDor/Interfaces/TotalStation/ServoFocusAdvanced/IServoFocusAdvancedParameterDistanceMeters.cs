namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Focus distance in meters.
    /// </summary>
    public interface IServoFocusAdvancedParameterDistanceMeters : IServoFocusAdvancedParameter
    {
        double DistanceMeters { get; set; }
    }
}
