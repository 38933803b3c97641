/*
 * Presents a driver search parameter proxy as a SearchParameterTargetMode and keeps the base-class
 * value and the proxy in step. The constructor seeds the base value from the proxy, the setter
 * writes both, and UpdateFromProxy copies the proxy value back into the base. ProxyObject lets
 * MultiTargetSearchAdapter.Search pull out the proxy.
 */
namespace CalibrationBridge
{
    using TorvaDor;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Search;

    internal class TargetModeParameter : SearchParameterTargetMode, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// The base constructor argument is computed from the proxy before ProxyObject is assigned,
        /// so a static helper is used instead of the property.
        /// </summary>
        public TargetModeParameter(ISearchParameterProxy proxy) : base(TargetModeMappingTable.Map.MapValueToKey(GetTargetModeParameter(proxy).getTargetMode()))
        {
            this.ProxyObject = proxy;
        }

        private static ISearchParameterTargetModeProxy GetTargetModeParameter(ISearchParameterProxy proxy)
        {
            return ISearchParameterProxy.getSearchParameterTargetMode(proxy);
        }

        public override TargetMode TargetMode
        {
            get
            {
                return base.TargetMode;
            }
            set
            {
                // The base value is updated before the proxy. If the mapping throws, the base
                // keeps the new value and the proxy keeps the old one.
                base.TargetMode = value;
                GetTargetModeParameter(this.ProxyObject).setTargetMode(TargetModeMappingTable.Map.MapKeyToValue(value));
            }
        }

        public ISearchParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// Reads the proxy's current mode back into the base without writing to the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.TargetMode = TargetModeMappingTable.Map.MapValueToKey(GetTargetModeParameter(this.ProxyObject).getTargetMode());
        }

        /// <summary>
        /// Maps the three target modes to their proxy equivalents in both directions.
        /// </summary>
        private class TargetModeMappingTable : MappingTable<TargetModeMappingTable, TargetMode, TargetModeProxy>
        {
            protected override void Fill()
            {
                base.Add(TargetMode.Cateye, TargetModeProxy.TM_Cateye);
                base.Add(TargetMode.Foil, TargetModeProxy.TM_Foil);
                base.Add(TargetMode.Prism, TargetModeProxy.TM_Prism);
            }
        }
    }
}
