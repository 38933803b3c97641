using TorvaDor.Interfaces.Power;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The battery state of the bridge.
    /// </summary>
    public interface IBridgePowerStateProperty : IBridgeProperty<BatteryState>
    {
    }
}
