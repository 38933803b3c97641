namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Power modes of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserMode
    {
        Off,
        Low,
        High
    }
}
