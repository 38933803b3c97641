namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Kinds of servo focus parameter; the upper case names are other names of the first ones.
    /// </summary>
    public enum ServoFocusParameterType
    {
        DistanceMeters,
        PositionSteps,
        FocusMode,
        DISTANCE = DistanceMeters,
        POSITION_STEP = PositionSteps,
        FOCUS_MODE = FocusMode
    }
}
