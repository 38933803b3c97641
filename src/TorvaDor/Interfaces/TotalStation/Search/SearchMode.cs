namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Search strategies.
    /// </summary>
    public enum SearchMode
    {
        Coarse,
        CoarseAndFine,
        TargetByTarget,
        Download
    }
}
