using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Searches the target with one search parameter.
    /// </summary>
    public interface ISsiSearch : ISsiInterface
    {
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        SearchState SearchState { get; }
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();
        bool IsSupported(SearchParameterType type);
        ISearchParameter CreateParameter(SearchParameterType parameterType);
        bool IsTargetSupported(ITarget target);
        void Search(ISearchParameter parameter);
        void CancelSearch();
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback);
        void EndSearch(IAsyncResult asyncResult);
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
        IAsyncResult BeginCancelSearch(AsyncCallback callback);
        void EndCancelSearch(IAsyncResult asyncResult);
    }
}
