namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Focus motor position in steps, within its limits.
    /// </summary>
    public interface IServoFocusAdvancedParameterPositionSteps : IServoFocusAdvancedParameter
    {
        int PositionSteps { get; set; }
        int MinimumPositionSteps { get; }
        int MaximumPositionSteps { get; }
    }
}
