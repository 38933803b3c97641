namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// A battery; Level is the charge in percent (0 to 100).
    /// </summary>
    public interface IBattery : IPowerSource
    {
        int Level { get; }

        BatteryState State { get; }

        BatteryChargingState ChargingState { get; }
    }
}
