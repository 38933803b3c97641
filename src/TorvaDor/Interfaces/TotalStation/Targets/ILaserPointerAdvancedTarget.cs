namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The laser pointer as target.
    /// </summary>
    public interface ILaserPointerAdvancedTarget : ITarget
    {
        LaserPointerOperationMode OperationMode { get; set; }
    }
}
