namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// A parameter of the servo focus.
    /// </summary>
    public interface IServoFocusAdvancedParameter
    {
        ServoFocusParameterType Type { get; }
    }
}
