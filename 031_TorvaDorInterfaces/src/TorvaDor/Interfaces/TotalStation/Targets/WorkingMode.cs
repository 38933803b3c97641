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
        LockMode,
        LongRange,
        High,
        Normal,
        None,
        PrecisionMode,
        ConstantOffset,
        Adr,
        Fov,
        Prism,
        Surveying,
        Targetlock
    }
}
