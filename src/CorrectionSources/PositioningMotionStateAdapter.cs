/*
 * Adapts a driver positioning-parameter proxy to the PositioningParameterMotionState model and
 * converts motion states both ways through a mapping table. The constructor passes the proxy's
 * supported states to the base class, stores the proxy, then reads the current state. Setting
 * State updates the base value first and then pushes the mapped value to the proxy.
 * UpdateFromProxy refreshes the base value without writing back.
 */
namespace CorrectionSources
{
    using System.Linq;
    using System.Collections.Generic;

    using Interfaces = TorvaDor.Interfaces;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;

    internal class PositioningMotionStateAdapter : PositioningParameterMotionState, IProxyObjectHolder<IPositioningParameterProxy>
    {
        private IPositioningParameterProxy proxyObject;

        /// <summary>
        /// Pairs each model MotionState with its proxy value. MapKeyToValue converts model to
        /// proxy, and MapValueToKey converts proxy to model.
        /// </summary>
        internal class MotionStateMappingTable :
            MappingTable<MotionStateMappingTable, Interfaces.Gnss.Positioning.MotionState, MotionStateProxy>
        {
            protected override void Fill()
            {
                Add(Interfaces.Gnss.Positioning.MotionState.Roving, MotionStateProxy.MS_Roving);
                Add(Interfaces.Gnss.Positioning.MotionState.Static, MotionStateProxy.MS_Static);
                Add(Interfaces.Gnss.Positioning.MotionState.PoleTipStatic, MotionStateProxy.MS_PoleTipStatic);
            }
        }

        /// <summary>
        /// Lazily converts each state the proxy reports. The constructor forces it with ToArray, so
        /// the list is read once.
        /// </summary>
        private static IEnumerable<Interfaces.Gnss.Positioning.MotionState> GetStatesFromProxy(
            IPositioningParameterMotionStateProxy parameterProxy)
        {
            foreach (var proxyState in parameterProxy.listSupportedMotionStates())
            {
                yield return MotionStateMappingTable.Map.MapValueToKey(proxyState);
            }
        }

        public PositioningMotionStateAdapter(IPositioningParameterProxy proxyObject)
            : base(GetStatesFromProxy(proxyObject.getPositioningParameterMotionState()).ToArray())
        {
            ProxyObject = proxyObject;

            // Must come after ProxyObject is assigned, because motionState reads through it.
            UpdateFromProxy();
        }

        /// <summary>
        /// Fetches the sub-proxy again on every access rather than caching it.
        /// </summary>
        private IPositioningParameterMotionStateProxy motionState
        {
            get
            {
                return ProxyObject.getPositioningParameterMotionState();
            }
        }

        public IPositioningParameterProxy ProxyObject
        {
            get
            {
                return proxyObject;
            }
            set
            {
                proxyObject = value;
            }
        }

        public override Interfaces.Gnss.Positioning.MotionState State
        {
            get
            {
                return base.State;
            }
            set
            {
                base.State = value;

                motionState.setState(MotionStateMappingTable.Map.MapKeyToValue(value));
            }
        }

        public void UpdateFromProxy()
        {
            // Assigns base.State directly so the refreshed value is not sent back to the proxy, as
            // the overridden setter would do.
            base.State = MotionStateMappingTable.Map.MapValueToKey(motionState.getState());
        }
    }
}
