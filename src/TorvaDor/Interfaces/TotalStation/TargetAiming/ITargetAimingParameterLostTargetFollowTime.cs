namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Time in seconds the instrument follows a lost target, within its limits.
    /// </summary>
    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        double LostTargetFollowTime { get; set; }
        double LostTargetFollowTimeMinimum { get; }
        double LostTargetFollowTimeMaximum { get; }
    }
}
