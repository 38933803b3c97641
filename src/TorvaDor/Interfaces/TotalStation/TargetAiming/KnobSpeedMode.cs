namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Speed behaviour of the aiming knobs.
    /// </summary>
    public enum KnobSpeedMode
    {
        Normal,
        ConstantSpeed
    }
}
