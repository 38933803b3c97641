namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Fields of view used by the search.
    /// </summary>
    public enum SearchView
    {
        WideView,
        SmallView,
        WideAndSmallView
    }
}
