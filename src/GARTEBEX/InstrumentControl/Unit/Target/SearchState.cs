namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// Tells whether a target search is in progress.
    /// </summary>
    public enum SearchState
    {
        /// <summary>
        /// Not searching.
        /// </summary>
        NotSearching,

        /// <summary>
        /// Searching...
        /// </summary>
        Searching,
    }
}
