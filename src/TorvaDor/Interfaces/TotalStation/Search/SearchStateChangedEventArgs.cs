/*
 * Event data that carries the new SearchState for handlers of search state changes.
 */
using System;
using TorvaDor;

namespace TorvaDor.Interfaces.TotalStation.Search
{
    public class SearchStateChangedEventArgs : EventArgs
    {
        public SearchStateChangedEventArgs(SearchState state)
        {
            this.SearchState = state;
        }

        private SearchState searchState;
        public SearchState SearchState { get { return searchState; } private set { searchState = value; } }
    }
}
