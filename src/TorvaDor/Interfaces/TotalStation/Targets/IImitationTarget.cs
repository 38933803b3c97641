namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// An imitation target.
    /// </summary>
    public interface IImitationTarget : ITarget
    {
    }
}
