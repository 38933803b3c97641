/*
 * Adds weak-signal and search-range settings to a direct-reflex target. Each property read or
 * write is passed straight to the advanced proxy, so no value is kept in this class.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    internal class DirectReflexAdvancedTarget : DirectReflexTarget, IDirectReflexAdvancedTarget
    {
        protected internal DirectReflexAdvancedTarget(ITargetProxy proxyObject, TargetType targetTypes) : base(proxyObject, targetTypes)
        {
        }

        public bool UseWeakSignal
        {
            get => Advanced.isUsingWeakSignal();

            set => Advanced.useWeakSignal(value);
        }

        #region IDirectReflexAdvancedTarget
        /// <summary>
        /// These bounds are read-only. No check against them is made here before DRSearchRangeMin
        /// or DRSearchRangeMax is set.
        /// </summary>
        public double DRSearchRangeMinLimit => Advanced.getDRSearchRangeMinLimit();

        public double DRSearchRangeMaxLimit => Advanced.getDRSearchRangeMaxLimit();

        public double DRSearchRangeMin
        {
            get => Advanced.getDRSearchRangeMin();

            set => Advanced.setDRSearchRangeMin(value);
        }

        public double DRSearchRangeMax
        {
            get => Advanced.getDRSearchRangeMax();

            set => Advanced.setDRSearchRangeMax(value);
        }
        #endregion

        #region private helpers
        /// <summary>
        /// Retrieves the Proxy of IDirectReflexAdvancedTarget
        /// </summary>
        private IDirectReflexAdvancedTargetProxy Advanced
        {
            // The proxy is looked up from ProxyObject on every access instead of being stored, so
            // this wrapper holds no state beyond what the base keeps.
            get => ITargetProxy.getDirectReflexAdvancedTarget(ProxyObject);
        }
        #endregion
    }
}
