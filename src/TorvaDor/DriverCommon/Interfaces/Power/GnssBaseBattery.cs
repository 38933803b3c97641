/*
 * A battery that reports PowerSourceType.GnssReceiverBattery; BatteryPowerSource checks and stores
 * the name, level and states through the forwarded constructor.
 */
using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
    public class GnssBaseBattery : BatteryPowerSource, IGnssBaseBattery
    {
        #region members
        public GnssBaseBattery(string name, int level, BatteryChargingState chargingState, BatteryState state) : base(name, level, chargingState, state)
        {
        }
        #endregion

        public override PowerSourceType PowerSourceType => PowerSourceType.GnssReceiverBattery;
    }
}
