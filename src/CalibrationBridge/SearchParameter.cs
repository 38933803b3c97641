/*
 * Wraps each search-parameter proxy in a subclass of the matching search-parameter type, so the
 * base object holds a local copy of the values and the proxy holds the driver-side ones. Every
 * adapter keeps the ISearchParameterProxy it was built from in ProxyObject. It reaches its
 * specific proxy view through a static helper that calls the matching
 * ISearchParameterProxy.getSearchParameter... method. Overridden setters write the base value
 * first and then forward the same value to the proxy. UpdateFromProxy goes the other way,
 * assigning base properties directly so that reading from the proxy does not write back to it.
 */
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Search;

namespace CalibrationBridge
{
    /// <summary>
    /// Adapter for absolute search angles: horizontal start, horizontal stop and vertical angle,
    /// each mirrored between the base object and the proxy.
    /// </summary>
    class SearchParameterAbsoluteAnglesAdapter : SearchParameterAbsoluteAngles, IProxyObjectHolder<ISearchParameterProxy>
    {
        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        /// <summary>
        /// Fetches the absolute-angles view once per base constructor argument, because the static
        /// helper is the only way to reach it before the instance exists. The three current angles
        /// are loaded here, so this constructor does not call UpdateFromProxy.
        /// </summary>
        public SearchParameterAbsoluteAnglesAdapter(ISearchParameterProxy searchParameterProxy)
            : base (GetSearchParameterAbsoluteAngles(searchParameterProxy).getHorizontalStartAngle(),
            GetSearchParameterAbsoluteAngles(searchParameterProxy).getHorizontalStopAngle(),
            GetSearchParameterAbsoluteAngles(searchParameterProxy).getVerticalAngle())
        {
            ProxyObject = searchParameterProxy;
        }
        /// <summary>
        /// Static so it can be used inside the base constructor call; every property and
        /// UpdateFromProxy also fetch the view afresh through it instead of storing it.
        /// </summary>
        private static ISearchParameterAbsoluteAnglesProxy GetSearchParameterAbsoluteAngles(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterAbsoluteAngles(searchParameterProxy);
        }

        public override double HorizontalStartAngle
        {
            get { return base.HorizontalStartAngle; }
            set {
                // The local value is set first and the proxy second, so if the proxy call throws,
                // the base value has already changed.
                base.HorizontalStartAngle = value;
                GetSearchParameterAbsoluteAngles(ProxyObject).setHorizontalStartAngle(value);
            }
        }

        public override double VerticalAngle
        {
            get { return base.VerticalAngle; }
            set
            {
                base.VerticalAngle = value;
                GetSearchParameterAbsoluteAngles(ProxyObject).setVerticalAngle(value);
            }
        }

        public override double HorizontalStopAngle
        {
            get { return base.HorizontalStopAngle; }
            set
            {
                base.HorizontalStopAngle = value;
                GetSearchParameterAbsoluteAngles(ProxyObject).setHorizontalStopAngle(value);
            }
        }

        /// <summary>
        /// Writes through base rather than the overridden properties, so refreshing from the proxy
        /// does not send the same values straight back to it.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.HorizontalStartAngle = GetSearchParameterAbsoluteAngles(ProxyObject).getHorizontalStartAngle();
            base.HorizontalStopAngle = GetSearchParameterAbsoluteAngles(ProxyObject).getHorizontalStopAngle();
            base.VerticalAngle = GetSearchParameterAbsoluteAngles(ProxyObject).getVerticalAngle();
        }
    }

    /// <summary>
    /// Adapter for a single horizontal search angle, whose minimum and maximum come from the proxy
    /// at construction.
    /// </summary>
    class SearchParameterHorizontalAngleAdapter : SearchParameterHorizontalAngle, IProxyObjectHolder<ISearchParameterProxy>
    {
        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        /// <summary>
        /// The base is built with the proxy's minimum and maximum only; the current angle is loaded
        /// afterwards by UpdateFromProxy.
        /// </summary>
        public SearchParameterHorizontalAngleAdapter(ISearchParameterProxy searchParameterProxy)
          : base(
              GetSearchParameterHorizontalAngle(searchParameterProxy).getHorizontalAngleMinimum(),
              GetSearchParameterHorizontalAngle(searchParameterProxy).getHorizontalAngleMaximum()
              )
        {
            // Must come before UpdateFromProxy, which reads through ProxyObject.
            ProxyObject = searchParameterProxy;
            UpdateFromProxy();
        }
        private static ISearchParameterHorizontalAngleProxy GetSearchParameterHorizontalAngle(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterHorizontalAngle(searchParameterProxy);
        }

        public override double HorizontalAngle
        {
            get { return base.HorizontalAngle; }
            set {
                // Same order as the other setters: the base value changes before the proxy is
                // told.
                base.HorizontalAngle = value;
                GetSearchParameterHorizontalAngle(ProxyObject).setHorizontalAngle(value);
            }
        }



        public void UpdateFromProxy()
        {
            // Assigns through base so the value read is not forwarded back to the proxy.
            base.HorizontalAngle = GetSearchParameterHorizontalAngle(ProxyObject).getHorizontalAngle();
        }
    }

    /// <summary>
    /// Holds the proxy for line-of-sight search; the base type is constructed without any values
    /// from the proxy.
    /// </summary>
    class SearchParameterLineOfSightAdapter : SearchParameterLineOfSight, IProxyObjectHolder<ISearchParameterProxy>
    {
        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        public SearchParameterLineOfSightAdapter(ISearchParameterProxy searchParameterProxy)
        {
            ProxyObject = searchParameterProxy;
            UpdateFromProxy();
        }
        private static ISearchParameterLineOfSightProxy GetSearchParameterLineOfSight(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterLineOfSight(searchParameterProxy);
        }
        /// <summary>
        /// Copies no values; the object keeps whatever the base constructor set.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
    }

    class SearchParameterModeAdapter : SearchParameterMode, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// Two-way table between the public SearchMode enum and SearchModeProxy. MapKeyToValue goes
        /// from SearchMode to the proxy value and MapValueToKey goes back. Only these four modes
        /// have an entry.
        /// </summary>
        private class SearchModeMappingTable : MappingTable<SearchModeMappingTable, SearchMode, SearchModeProxy>
        {
            protected override void Fill()
            {
                Add(SearchMode.Download, SearchModeProxy.SM_Download);
                Add(SearchMode.TargetByTarget, SearchModeProxy.SM_TargetByTarget);
                Add(SearchMode.CoarseAndFine, SearchModeProxy.SM_CoarseAndFine);
                Add(SearchMode.Coarse, SearchModeProxy.SM_Coarse);
            }
        }

        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        public override SearchMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                base.Mode = value;
                // Translates the enum through the table before sending, e.g. SearchMode.Coarse is
                // sent as SearchModeProxy.SM_Coarse.
                GetSearchParameterMode(ProxyObject).setSearchMode(SearchModeMappingTable.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Passes the proxy's supported modes, translated to SearchMode, as the allowed list, and
        /// default(SearchMode) as a placeholder current mode. UpdateFromProxy then replaces the
        /// placeholder with the mode the proxy reports. Example: a proxy listing SM_Coarse and
        /// SM_Download yields the list Coarse, Download.
        /// </summary>
        public SearchParameterModeAdapter(ISearchParameterProxy searchParameterProxy) : base(GetSearchParameterMode(searchParameterProxy).listSupportedSearchModes().Select(SearchModeMappingTable.Map.MapValueToKey).ToList(), default(SearchMode))
        {
            ProxyObject = searchParameterProxy;
            // Runs after ProxyObject is set, because it reads through it.
            UpdateFromProxy();
        }
        private static ISearchParameterModeProxy GetSearchParameterMode(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterMode(searchParameterProxy);
        }

        public void UpdateFromProxy()
        {
            // Reverse lookup of the proxy's current mode, assigned through base so it is not sent
            // back to the proxy.
            base.Mode = SearchModeMappingTable.Map.MapValueToKey(GetSearchParameterMode(ProxyObject).getSearchMode());
        }
    }

    /// <summary>
    /// Adapter for relative search angles, whose vertical and horizontal limits come from the proxy
    /// at construction.
    /// </summary>
    class SearchParameterRelativeAnglesAdapter : SearchParameterRelativeAngles, IProxyObjectHolder<ISearchParameterProxy>
    {
        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        /// <summary>
        /// The base takes the vertical minimum and maximum before the horizontal ones. The current
        /// angles are not read here; call UpdateFromProxy to load them.
        /// </summary>
        public SearchParameterRelativeAnglesAdapter(ISearchParameterProxy searchParameterProxy)
                : base (
                   GetSearchParameterRelativeAngles(searchParameterProxy).getVerticalAngleMinimum(),
                   GetSearchParameterRelativeAngles(searchParameterProxy).getVerticalAngleMaximum(),
                   GetSearchParameterRelativeAngles(searchParameterProxy).getHorizontalAngleMinimum(),
                   GetSearchParameterRelativeAngles(searchParameterProxy).getHorizontalAngleMaximum()
                   )
        {
            ProxyObject = searchParameterProxy;
        }

        private static ISearchParameterRelativeAnglesProxy GetSearchParameterRelativeAngles(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterRelativeAngles(searchParameterProxy);
        }

        public override double HorizontalAngle
        {
            get
            {
                return base.HorizontalAngle;
            }
            set
            {
                base.HorizontalAngle = value;
                // Forwards the value unchanged after the base setter has run.
                GetSearchParameterRelativeAngles(ProxyObject).setHorizontalAngle(value);
            }
        }



        public override double VerticalAngle
        {
            get
            {
                return base.VerticalAngle;
            }
            set
            {
                base.VerticalAngle = value;
                GetSearchParameterRelativeAngles(ProxyObject).setVerticalAngle(value);
            }
        }

        /// <summary>
        /// Loads both current angles from the proxy through base, without forwarding them back.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.HorizontalAngle = GetSearchParameterRelativeAngles(ProxyObject).getHorizontalAngle();
            base.VerticalAngle = GetSearchParameterRelativeAngles(ProxyObject).getVerticalAngle();
        }
    }

    /// <summary>
    /// Same shape as the relative-angles adapter, but over the long-range proxy view.
    /// </summary>
    class SearchParameterRelativeAnglesLongRangeAdapter : SearchParameterRelativeAnglesLongRange, IProxyObjectHolder<ISearchParameterProxy>
    {
        private ISearchParameterProxy _proxyObject;
        public ISearchParameterProxy ProxyObject { get { return _proxyObject; } private set { _proxyObject = value; } }

        /// <summary>
        /// Same argument order as the relative-angles adapter: the vertical limits come first, then
        /// the horizontal ones; the current angles are left for UpdateFromProxy.
        /// </summary>
        public SearchParameterRelativeAnglesLongRangeAdapter(ISearchParameterProxy searchParameterProxy)
                : base(
                   GetSearchParameterRelativeAnglesLongRange(searchParameterProxy).getVerticalAngleMinimum(),
                   GetSearchParameterRelativeAnglesLongRange(searchParameterProxy).getVerticalAngleMaximum(),
                   GetSearchParameterRelativeAnglesLongRange(searchParameterProxy).getHorizontalAngleMinimum(),
                   GetSearchParameterRelativeAnglesLongRange(searchParameterProxy).getHorizontalAngleMaximum()
                   )
        {
            ProxyObject = searchParameterProxy;
        }

        private static ISearchParameterRelativeAnglesLongRangeProxy GetSearchParameterRelativeAnglesLongRange(ISearchParameterProxy searchParameterProxy)
        {
            return ISearchParameterProxy.getSearchParameterRelativeAnglesLongRange(searchParameterProxy);
        }

        public override double HorizontalAngle
        {
            get
            {
                return base.HorizontalAngle;
            }
            set
            {
                base.HorizontalAngle = value;
                GetSearchParameterRelativeAnglesLongRange(ProxyObject).setHorizontalAngle(value);
            }
        }



        public override double VerticalAngle
        {
            get
            {
                return base.VerticalAngle;
            }
            set
            {
                base.VerticalAngle = value;
                GetSearchParameterRelativeAnglesLongRange(ProxyObject).setVerticalAngle(value);
            }
        }

        /// <summary>
        /// Reads both current angles through base, so nothing is sent back to the long-range proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.HorizontalAngle = GetSearchParameterRelativeAnglesLongRange(ProxyObject).getHorizontalAngle();
            base.VerticalAngle = GetSearchParameterRelativeAnglesLongRange(ProxyObject).getVerticalAngle();
        }
    }
}
