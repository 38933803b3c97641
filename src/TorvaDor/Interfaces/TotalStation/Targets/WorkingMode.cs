namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Working modes of a prism target; names that repeat another mode are set equal to it.
    /// </summary>
    public enum WorkingMode
    {
        Autolock,
        Manual,
        Searchlock,
        TopEdge,
        LongRange,
        None,
        PrecisionMode,
        ConstantOffset,
        Targetlock = Autolock,
        Adr = Autolock,
        Prism = Manual,
        Fov = Manual,
        Standard = Manual,
        Surveying = Manual,
        // The SX-Series prism modes under other versions' names: standard (locking) and high accuracy.
        Normal = Standard,
        LockMode = Standard,
        High = TopEdge
    }
}
