namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// States of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserState
    {
        Ok,
        Overheat,
        OverheatShutdown,
        Service
    }
}
