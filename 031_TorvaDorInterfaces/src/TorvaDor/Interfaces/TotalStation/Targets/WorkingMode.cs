namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Working modes of a prism target.
    /// </summary>
    public enum WorkingMode
    {
        Autolock,
        Manual,
        Searchlock,
        Standard,
        TopEdge,
        LongRange,
        None,
        PrecisionMode,
        ConstantOffset,
        Adr,
        Fov,
        Prism,
        Surveying,
        Targetlock,
        // The SX-Series prism modes under other versions' names: standard (locking) and high accuracy.
        Normal = Standard,
        LockMode = Standard,
        High = TopEdge
    }
}
