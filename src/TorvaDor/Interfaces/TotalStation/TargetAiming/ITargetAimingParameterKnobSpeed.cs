namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Speed behaviour of the aiming knobs.
    /// </summary>
    public interface ITargetAimingParameterKnobSpeed : ITargetAimingParameter
    {
        KnobSpeedMode KnobSpeed { get; set; }
    }
}
