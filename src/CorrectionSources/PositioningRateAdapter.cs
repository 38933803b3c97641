/*
 * Mirrors the motion-state adapter for the position rate, translating through PositionRateMap. The
 * constructor seeds the base class with the proxy's supported rates and then reads the current
 * rate. Setting Rate stores the value locally and forwards the mapped value to the proxy.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss;

namespace CorrectionSources
{
    internal class PositioningRateAdapter : PositioningParameterRate, IProxyObjectHolder<IPositioningParameterProxy>
    {
        IPositioningParameterProxy proxyObject;

        private static IEnumerable<PositionRate> GetStatesFromProxy(
            IPositioningParameterRateProxy parameterProxy)
        {
            foreach (var proxyState in parameterProxy.listSupportedPositionRates())
            {
                yield return PositionRateMap.Map.MapValueToKey(proxyState);
            }
        }

        public PositioningRateAdapter(IPositioningParameterProxy proxyObject)
            : base(GetStatesFromProxy(proxyObject.getPositioningParameterRate()).ToArray())
        {
            ProxyObject = proxyObject;

            // Relies on ProxyObject being set on the line above.
            UpdateFromProxy();
        }

        /// <summary>
        /// Returns the rate sub-proxy, fetched again from ProxyObject on each access.
        /// </summary>
        private IPositioningParameterRateProxy motionState
        {
            get
            {
                return ProxyObject.getPositioningParameterRate();
            }
        }

        public IPositioningParameterProxy ProxyObject
        {
            get
            {
                return proxyObject;
            }
            // Private, so the proxy is fixed once the constructor assigns it.
            private set
            {
                proxyObject = value;
            }
        }

        public override PositionRate Rate
        {
            get
            {
                return base.Rate;
            }
            set
            {
                base.Rate = value;

                motionState.setRate(PositionRateMap.Map.MapKeyToValue(value));
            }
        }

        public void UpdateFromProxy()
        {
            // Writes base.Rate so a refresh does not echo the value back to the proxy.
            base.Rate = PositionRateMap.Map.MapValueToKey(motionState.getRate());
        }
    }
}
