namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// State of a battery. Ok is the older name of Normal.
    /// </summary>
    public enum BatteryState
    {
        None,
        Unknown,
        Normal,
        Low,
        Critical,
        Empty,
        Discharging,
        Ok = Normal
    }
}
