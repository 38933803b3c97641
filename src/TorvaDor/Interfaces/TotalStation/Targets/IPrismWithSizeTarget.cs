namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target of a given size.
    /// </summary>
    public interface IPrismWithSizeTarget : IPrismAdvancedTarget
    {
        double TargetSize { get; set; }
    }
}
