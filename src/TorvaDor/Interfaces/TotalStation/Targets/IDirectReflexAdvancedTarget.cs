namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A direct reflex target with a search range, within its limits.
    /// </summary>
    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
        bool UseWeakSignal { get; set; }
        double DRSearchRangeMin { get; set; }
        double DRSearchRangeMax { get; set; }
        double DRSearchRangeMinLimit { get; }
        double DRSearchRangeMaxLimit { get; }
    }
}
