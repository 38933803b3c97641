namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A direct reflex target measured with the high power laser.
    /// </summary>
    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
        double LaserOffset { get; }
    }
}
