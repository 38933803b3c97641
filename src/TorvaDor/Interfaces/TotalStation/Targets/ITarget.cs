namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A target the instrument measures to.
    /// </summary>
    public interface ITarget
    {
        TargetType TargetType { get; }
    }
}
