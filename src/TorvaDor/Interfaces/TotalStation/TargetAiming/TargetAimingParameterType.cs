namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Kinds of target aiming parameter.
    /// </summary>
    public enum TargetAimingParameterType
    {
        KnobSpeed,
        LostTargetFollowTime
    }
}
