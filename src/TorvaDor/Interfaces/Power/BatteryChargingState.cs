namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// Charging state of a battery.
    /// </summary>
    public enum BatteryChargingState
    {
        NotSupported,
        Disabled,
        NotCharging,
        Charging,
        Discharging,
        Full
    }
}
