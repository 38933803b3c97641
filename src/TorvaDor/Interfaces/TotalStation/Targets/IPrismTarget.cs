namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target.
    /// </summary>
    public interface IPrismTarget : ITarget
    {
    }
}
