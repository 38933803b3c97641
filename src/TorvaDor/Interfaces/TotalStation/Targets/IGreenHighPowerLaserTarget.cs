namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The green high power laser as target.
    /// </summary>
    public interface IGreenHighPowerLaserTarget : ITarget
    {
        GreenHighPowerLaserMode LaserMode { get; set; }
        double Distance { get; set; }
        GreenHighPowerLaserState State { get; }
    }
}
