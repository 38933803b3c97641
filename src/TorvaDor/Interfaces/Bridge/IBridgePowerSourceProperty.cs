using TorvaDor.Interfaces.Power;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The power source of the bridge.
    /// </summary>
    public interface IBridgePowerSourceProperty : IBridgeProperty<PowerSourceType>
    {
    }
}
