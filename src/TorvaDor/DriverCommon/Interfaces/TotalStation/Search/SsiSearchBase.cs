using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Base class for ISsiSearch.
    /// </summary>
    public abstract class SsiSearchBase : ISsiSearch
    {
        #region Fields

        /// <summary>
        /// Stores the hosting state.
        /// </summary>
        /// <remarks>
        /// Intended to be updated whenever the driver implementation communicates 
        /// with the instrument about the state of its task system.
        /// </remarks>
        private SearchState searchState = SearchState.NotStarted;

        /// <summary>
        /// SearchStateChanged event.
        /// </summary>
        private EventHandler<SearchStateChangedEventArgs> searchStateChanged;

        /// <summary>
        /// SearchObservations event.
        /// </summary>
        private EventHandler<SearchObservationsEventArgs> newSearchObservations;

        #endregion Fields

        #region SsiSearchBase

        /// <summary>
        /// Gets all search parameter types currently supported by the driver implementation.
        /// </summary>
        public abstract IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Creates a supported search parameter.
        /// </summary>
        /// <param name="parameterType">The target type.</param>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Validates if a particular target is supported.
        /// </summary>
        /// <param name="target">The target.</param>
        public abstract bool IsTargetSupported(ITarget target);

        /// <summary>
        /// Performs a search with the provided search parameters.
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        public abstract void Search(ISearchParameter parameter);

        /// <summary>
        /// Cancels the current search.
        /// </summary>
        public abstract void CancelSearch();

        /// <summary>
        /// Initializes a new instance of the SsiSearch class.
        /// </summary>
        protected SsiSearchBase() : base() { }

        #endregion

        #region ISsiSearch

        #region Service-driven events.

        /// <summary>
        /// Occurs whenever the status of a search operation changes.
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            add
            {
                // Lock-free subscribe: the add accessor never takes a lock, so concurrent add and
                // remove calls cannot lose a handler.
                EventHandler<SearchStateChangedEventArgs> ssiEventHandler, targetEventHandler;
                do
                {
                    // Snapshot the current delegate list; if another thread changes the field
                    // before the exchange, the comparison fails and the loop retries with the
                    // fresh list.
                    ssiEventHandler = searchStateChanged;
                    // Delegate.Combine returns a new list and treats a null current list as empty,
                    // so the first subscriber needs no special case.
                    targetEventHandler = (EventHandler<SearchStateChangedEventArgs>)Delegate.Combine(ssiEventHandler, value);
                }
                while (ssiEventHandler != System.Threading.Interlocked.CompareExchange(ref searchStateChanged, targetEventHandler, ssiEventHandler));
            }
            remove
            {
                // Same compare-and-swap loop as the add accessor, so removals race safely with
                // additions.
                EventHandler<SearchStateChangedEventArgs> ssiEventHandler, targetEventHandler;
                do
                {
                    ssiEventHandler = searchStateChanged;
                    // Delegate.Remove yields null once the last handler goes; the raise methods
                    // check for null before invoking.
                    targetEventHandler = (EventHandler<SearchStateChangedEventArgs>)Delegate.Remove(ssiEventHandler, value);
                }
                while (ssiEventHandler != System.Threading.Interlocked.CompareExchange(ref searchStateChanged, targetEventHandler, ssiEventHandler));
            }
        }

        /// <summary>
        /// Occurs whenever one or more observations are made.
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations
        {
            add
            {
                // Same lock-free compare-and-swap pattern as SearchStateChanged, kept separate for
                // the observations field.
                EventHandler<SearchObservationsEventArgs> ssiEventHandler, targetEventHandler;
                do
                {
                    ssiEventHandler = newSearchObservations;
                    targetEventHandler = (EventHandler<SearchObservationsEventArgs>)Delegate.Combine(ssiEventHandler, value);
                }
                while (ssiEventHandler != System.Threading.Interlocked.CompareExchange(ref newSearchObservations, targetEventHandler, ssiEventHandler));
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged, and the
                // exchange still succeeds.
                EventHandler<SearchObservationsEventArgs> ssiEventHandler, targetEventHandler;
                do
                {
                    ssiEventHandler = newSearchObservations;
                    targetEventHandler = (EventHandler<SearchObservationsEventArgs>)Delegate.Remove(ssiEventHandler, value);
                }
                while (ssiEventHandler != System.Threading.Interlocked.CompareExchange(ref newSearchObservations, targetEventHandler, ssiEventHandler));
            }
        }

        #endregion

        #region Context-driven events and related properties.

        /// <summary>
        /// Stores the hosting state.
        /// </summary>
        /// <remarks>
        /// Intended to be updated whenever the driver implementation communicates 
        /// with the instrument about the state of its task system.
        /// </remarks>
        public virtual SearchState SearchState
        {
            get { return searchState; }
            protected set
            {
                // The field is written before the event fires, so handlers that read SearchState
                // see the new value.
                searchState = value;
                // The event fires on every assignment, even when the value equals the current
                // state, so repeated states reach subscribers too.
                OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }

        #endregion

        #region Methods.

        /// <summary>
        /// Raises an OnSearchStateChanged event. 
        /// </summary>
        /// <param name="sender">The event sender.</param> 
        /// <param name="e">The event information.</param>
        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Copy the field to a local first so a concurrent unsubscribe cannot null it between
            // the check and the call.
            EventHandler<SearchStateChangedEventArgs> searchStateChangedHandler = searchStateChanged;
            if (searchStateChangedHandler != null)
            {
                // Handlers run synchronously on the thread that set SearchState; an exception
                // thrown here propagates back to that setter after the field has already changed.
                searchStateChangedHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises an NewSearchObservations event.
        /// </summary>
        /// <param name="e">The event information.</param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Local copy for the same reason as in OnSearchStateChanged; subclasses call this to
            // publish observations.
            EventHandler<SearchObservationsEventArgs> searchObservations = newSearchObservations;
            if (searchObservations != null)
            {
                // The sender is always this instance, regardless of the caller.
                searchObservations(this, e);
            }
        }

        /// <summary>
        /// Checks if a search is supported using the specified parameter type.
        /// </summary>
        /// <param name="type">The parameter type to check.</param>
        /// <returns>True if the search utilizing this parameter type is supported; False otherwise.</returns>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // Re-enumerates the supported types on each call, so a subclass that changes its list
            // at run time is reflected immediately.
            return ListSupportedParameterTypes().Contains(type);
        }

        #endregion

        #endregion

        #region Implemented Asynchronous Methods.

        #region BeginSearch.

        /// <summary>
        /// Initiates an asynchronous call to perform a search.
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the search is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous Search request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous Search.</returns>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
        {
            // The abstract Search runs through AsyncHelper; EndSearch must be called with the
            // returned IAsyncResult to observe completion and any failure.
            return AsyncHelper.BeginMethod<ISearchParameter>(Search, parameter, callback, state);
        }

        /// <summary>
        /// Initiates an asynchronous call to perform a search.
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the search is complete.</param>
        /// <returns>An IAsyncResult that references the asynchronous Search.</returns>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback)
        {
            // A null state is passed when the caller supplies none.
            return BeginSearch(parameter, callback, null);
        }

        #endregion BeginSearch.

        #region EndSearch.

        /// <summary>
        /// Awaits the pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult returned by the call to BeginSearch.</param>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // Takes only results from BeginSearch; the result carries no return value because
            // Search is void.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion EndSearch.

        #region BeginCancelSearch.

        /// <summary>
        /// Initiates an asynchronous call to perform a cancel search.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the search is cancelled.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous cancel search request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous CancelSearch.</returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // CancelSearch is wrapped the same way, so a cancel can be issued while a BeginSearch
            // call is still pending.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <summary>
        /// Initiates an asynchronous call to perform a cancel search.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the search is cancelled.</param>
        /// <returns>An IAsyncResult that references the asynchronous CancelSearch.</returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            return BeginCancelSearch(callback, null);
        }

        #endregion BeginCancelSearch.

        #region EndCancelSearch.

        /// <summary>
        /// Awaits the pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult returned by the call to BeginCancelSearch.</param>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion EndCancelSearch.

        #endregion Implemented Asynchronous Methods.

        /// <summary>
        /// Provides the version and type of the current interface.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // A fixed value for the class, independent of the driver subclass.
            get { return TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Search; }
        }
    }
}
