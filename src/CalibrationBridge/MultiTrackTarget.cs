/*
 * Wraps a target proxy as a prism-ID multi-track target and adds access to the check-ID mode. Each
 * property access and list call fetches the multi-track view of the proxy object again. It then
 * converts between the public mode enum and the proxy enum through the nested CheckIdModeMap
 * table, which pairs Active and SemiActive with their proxy counterparts.
 */
namespace CalibrationBridge
{
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Targets;

    internal class MultiTrackTarget : PrismIdTarget, IBrimetoMultiTrackTarget, IPrismIdTarget, ITarget, IPrismAdvancedTarget, IPrismTarget
    {
        protected internal MultiTrackTarget(ITargetProxy targetProxy, TargetType targetType) : base(targetProxy, targetType)
        {
        }

        /// <summary>
        /// Reads and writes go straight to the device proxy and no mode is cached here, so the
        /// getter reflects whatever the proxy currently reports.
        /// </summary>
        public BrimetoMultiTrackCheckIdMode CheckIdMode
        {
            get {
                return MappingTable<CheckIdModeMap, BrimetoMultiTrackCheckIdMode, BrimetoMultiTrackCheckIdModeProxy>.Map.MapValueToKey(ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).getCheckIdMode());
            }
            set {
                ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).setCheckIdMode(MappingTable<CheckIdModeMap, BrimetoMultiTrackCheckIdMode, BrimetoMultiTrackCheckIdModeProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// The proxy list is requested when this method is called, but each entry is translated to
        /// the public enum only as the caller enumerates the result.
        /// </summary>
        public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            return ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).listSupportedCheckIdModes().Select<BrimetoMultiTrackCheckIdModeProxy, BrimetoMultiTrackCheckIdMode>(delegate (BrimetoMultiTrackCheckIdModeProxy mode) {
                return MappingTable<CheckIdModeMap, BrimetoMultiTrackCheckIdMode, BrimetoMultiTrackCheckIdModeProxy>.Map.MapValueToKey(mode);
            });
        }

        private class CheckIdModeMap : MappingTable<CheckIdModeMap, BrimetoMultiTrackCheckIdMode, BrimetoMultiTrackCheckIdModeProxy>
        {
            public CheckIdModeMap()
            {
            }

            protected override void Fill()
            {
                this.Add(BrimetoMultiTrackCheckIdMode.Active, BrimetoMultiTrackCheckIdModeProxy.TMTCIM_Active);
                this.Add(BrimetoMultiTrackCheckIdMode.SemiActive, BrimetoMultiTrackCheckIdModeProxy.TMTCIM_SemiActive);
            }
        }
    }
}
