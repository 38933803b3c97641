namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// A parameter of the target aiming.
    /// </summary>
    public interface ITargetAimingParameter
    {
        TargetAimingParameterType Type { get; }
    }
}
