/*
 * Defines the shared base for multi-target search drivers. Subclasses supply the supported
 * parameter types, parameter creation, and the blocking Search and CancelSearch methods. This base
 * answers capability queries from SupportedTypes, wraps Search and CancelSearch into Begin/End
 * asynchronous pairs through AsyncHelper, and raises the three search events. State changes go
 * through the SearchState setter, which stores the value and then notifies listeners, so
 * subclasses should assign the property rather than the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Search;
using AsyncHelper = TorvaDor.DriverCommon.AsyncHelper;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    public abstract class SsiMultiTargetSearchBase : ISsiMultiTargetSearch, ISsiInterface
    {
        #region Private fields

        private SearchState _searchState;

        #endregion

        #region Constructor

        protected SsiMultiTargetSearchBase()
        {
            // Assigns the field directly so that construction raises no SearchStateChanged event,
            // unlike the property setter.
            _searchState = SearchState.Idle;
        }

        #endregion

        #region Public Events

        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        public virtual event EventHandler<SearchProgressEventArgs> NewSearchProgress;

        #endregion

        #region Public properties

        public virtual SearchState SearchState
        {
            get { return _searchState; }
            // Only subclasses can change the state, and every assignment fires the event, even one
            // that repeats the current value, since no comparison is made.
            protected set
            {
                _searchState = value;
                OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }

        #endregion

        #region Event methods

        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Copies the delegate into a local first, so a handler removed by another thread
            // between the null check and the call cannot cause a null dereference.
            var handler = SearchStateChanged;
            if (handler == null) return;
            handler(sender, e);
        }

        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            var handler = NewSearchObservations;
            if (handler == null) return;
            handler(this, e);
        }

        protected virtual void OnNewSearchProgress(SearchProgressEventArgs e)
        {
            var handler = NewSearchProgress;
            if (handler == null) return;
            handler(this, e);
        }

        #endregion

        #region Abstract members

        protected abstract IEnumerable<SearchParameterType> SupportedTypes { get; }
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);
        public abstract void Search(IEnumerable<ISearchParameter> parameter);
        public abstract void CancelSearch();

        #endregion

        #region Virtual members

        public virtual IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            // Hands out the subclass's sequence as is, so callers see whatever SupportedTypes
            // returns.
            return SupportedTypes;
        }

        public virtual bool IsSupported(SearchParameterType type)
        {
            // Enumerates SupportedTypes again on each call through LINQ Contains.
            return SupportedTypes.Contains(type);
        }

        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state)
        {
            // Wraps the abstract Search in a delegate so AsyncHelper can run it and return an
            // IAsyncResult; pass that result to EndSearch.
            return AsyncHelper.BeginMethod(new Action<IEnumerable<ISearchParameter>>(Search), parameter, callback, state);
        }

        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback)
        {
            // Convenience overload that passes a null user state.
            return BeginSearch(parameter, callback, null);
        }

        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // Same pattern as BeginSearch, but the wrapped CancelSearch takes no arguments.
            return AsyncHelper.BeginMethod(new Action(CancelSearch), callback, state);
        }

        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            return BeginCancelSearch(callback, null);
        }

        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region Implementation of ISsiInterface

        public InterfaceType InterfaceType
        {
            // Every instance reports this fixed identifier, and the property is not virtual, so
            // subclasses cannot change it.
            get { return InterfaceTypeTotalStation.MultiTargetSearch; }
        }

        #endregion
    }
}
