/*
 * Presents a driver search parameter proxy as a SearchParameterView and keeps the base-class view
 * and the proxy in step. The constructor seeds the base from the proxy, the View setter writes
 * both, and UpdateFromProxy copies the proxy value back. ProxyObject lets
 * MultiTargetSearchAdapter.Search unwrap the parameter.
 */
namespace CalibrationBridge
{
    using TorvaDor;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Search;

    internal class ViewParameter : SearchParameterView, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// The base constructor argument is read from the proxy before ProxyObject is set, which is
        /// why the static GetViewParameter helper takes the proxy directly.
        /// </summary>
        public ViewParameter(ISearchParameterProxy proxy) : base(SearchViewMappingTable.Map.MapValueToKey(GetViewParameter(proxy).getSearchView()))
        {
            this.ProxyObject = proxy;
        }

        private static ISearchParameterViewProxy GetViewParameter(ISearchParameterProxy proxy)
        {
            return ISearchParameterProxy.getSearchParameterView(proxy);
        }

        public override SearchView View
        {
            get
            {
                return base.View;
            }
            set
            {
                // The base value changes before the proxy write. If the mapping throws, the two
                // are left out of step.
                base.View = value;
                GetViewParameter(this.ProxyObject).setSearchView(SearchViewMappingTable.Map.MapKeyToValue(value));
            }
        }

        public ISearchParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// Pulls the proxy's current view into the base value without writing anything to the
        /// proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.View = SearchViewMappingTable.Map.MapValueToKey(GetViewParameter(this.ProxyObject).getSearchView());
        }

        /// <summary>
        /// Two-way map for the three search views, used when reading from and writing to the proxy.
        /// </summary>
        private class SearchViewMappingTable : MappingTable<SearchViewMappingTable, SearchView, SearchViewProxy>
        {
            protected override void Fill()
            {
                base.Add(SearchView.SmallView, SearchViewProxy.SV_SmallView);
                base.Add(SearchView.WideView, SearchViewProxy.SV_WideView);
                base.Add(SearchView.WideAndSmallView, SearchViewProxy.SV_WideAndSmallView);
            }
        }
    }
}
