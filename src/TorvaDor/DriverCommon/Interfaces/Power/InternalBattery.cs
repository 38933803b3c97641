/*
 * A battery that reports PowerSourceType.InternalBattery; its constructor forwards everything to
 * BatteryPowerSource, so the same name checks and 0 to 100 level range apply.
 */
using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
    public class InternalBattery : BatteryPowerSource, IInternalBattery
    {
        #region members
        public InternalBattery(string name, int level, BatteryChargingState chargingState, BatteryState state) : base(name, level, chargingState, state)
        {
        }
        #endregion

        #region Implementation of IPowerSource

        public override PowerSourceType PowerSourceType => PowerSourceType.InternalBattery;

        #endregion
    }
}
