using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Searches all targets in a region; each target found arrives through NewSearchObservations.
    /// </summary>
    public interface ISsiMultiTargetSearch : ISsiInterface
    {
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        event EventHandler<SearchProgressEventArgs> NewSearchProgress;
        SearchState SearchState { get; }
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();
        bool IsSupported(SearchParameterType type);
        ISearchParameter CreateParameter(SearchParameterType parameterType);
        void Search(IEnumerable<ISearchParameter> parameter);
        void CancelSearch();
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback);
        void EndSearch(IAsyncResult asyncResult);
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
        IAsyncResult BeginCancelSearch(AsyncCallback callback);
        void EndCancelSearch(IAsyncResult asyncResult);
    }
}
