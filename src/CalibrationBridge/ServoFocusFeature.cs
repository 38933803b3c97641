/*
 * Mirrors a native servo-focus turn-to feature. Its slope distance is written through to the proxy
 * when set, and it is loaded from the proxy at construction and by UpdateFromProxy.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class ServoFocusFeature : TurnToFeatureServoFocus, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public ServoFocusFeature(ITurnToFeatureProxy proxy)
        {
            this.ProxyObject = proxy;
            this.UpdateFromProxy();
        }

        public override double SlopeDistance
        {
            get
            {
                return base.SlopeDistance;
            }
            set
            {
                base.SlopeDistance = value;
                // The proxy view is looked up on every write, and the local value has already
                // changed if this call throws.
                ITurnToFeatureProxy.getTurnToFeatureServoFocus(this.ProxyObject).setSlopeDistance(value);
            }
        }

        public ITurnToFeatureProxy ProxyObject
        {
            get
            {
                return this.proxyObject;
            }
            private set
            {
                this.proxyObject = value;
            }
        }

        public void UpdateFromProxy()
        {
            // Assigns through base so the distance read from the proxy is not written back.
            base.SlopeDistance = ITurnToFeatureProxy.getTurnToFeatureServoFocus(this.ProxyObject).getSlopeDistance();
        }
    }
}
