namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// States of the servo focus.
    /// </summary>
    public enum ServoFocusState
    {
        Active,
        Completed,
        IDLE,
        OCCUPIED
    }
}
