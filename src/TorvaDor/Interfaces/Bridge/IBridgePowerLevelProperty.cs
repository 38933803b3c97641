namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The power level of the bridge in percent.
    /// </summary>
    public interface IBridgePowerLevelProperty : IBridgeProperty<int>
    {
    }
}
