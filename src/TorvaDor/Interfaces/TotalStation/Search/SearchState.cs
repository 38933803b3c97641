namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// States of a search; the later names are other names of the first ones.
    /// </summary>
    public enum SearchState
    {
        NotStarted,
        NotSearching,
        Searching,
        Idle = NotSearching,
        Notsearching = NotSearching,
        SearchStateNotSearching = NotSearching,
        SearchStateSearching = Searching
    }
}
