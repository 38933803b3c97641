namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A surface measured without reflector.
    /// </summary>
    public interface IDirectReflexTarget : ITarget
    {
        bool UseLaserPointer { get; set; }
        bool IsLaserSupported { get; }
    }
}
