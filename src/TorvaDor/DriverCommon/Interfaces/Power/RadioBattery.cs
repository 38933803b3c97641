using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
  /// <summary>
  /// Implements <see cref="IRadioBattery"/>. Derived from <see cref="BatteryPowerSource"/>.
  /// </summary>
  public class RadioBattery : BatteryPowerSource, IRadioBattery
  {
    /// <summary>
    /// Initializes a new instance of the RadioBattery class with a specified name, charge level as percentage, charging state and battery state.
    /// </summary>
    /// <param name="name">The name of the battery.</param>
    /// <param name="level">The current battery charge level as a percentage.</param>
    /// <param name="chargingState">The charging state of the battery.</param>
    /// <param name="state">The health state of the battery.</param>
    public RadioBattery(string name, int level, BatteryChargingState chargingState, BatteryState state)
      : base(name, level, chargingState, state)
    {
      
    }

    #region IPowerSource Members

    /// <summary>
    /// Gets the type of the power source.
    /// </summary>
    /// <value><see cref="PowerSourceType.RadioBattery"/></value>
    public override PowerSourceType PowerSourceType
    {
      // Fixed for this class, so callers can tell a radio battery apart from other battery sources
      // by type alone without checking its name.
      get { return PowerSourceType.RadioBattery; }
    }

    #endregion     
  }
}
