namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A passive Brimeto 360 target.
    /// </summary>
    public interface IBrimeto360PassiveTarget : IPrismAdvancedTarget
    {
    }
}
