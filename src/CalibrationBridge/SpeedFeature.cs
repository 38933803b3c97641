/*
 * Mirrors a native single-speed turn-to feature. It passes the proxy's maximum speed to the base
 * class and writes Speed through to the proxy whenever it is set.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class SpeedFeature : TurnToFeatureSpeed, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public SpeedFeature(ITurnToFeatureProxy proxy)
            : base(GetSpeedProxy(proxy).getMaximumSpeed())
        {
            // No UpdateFromProxy call is made here, so Speed keeps the base class's initial value
            // rather than the proxy's current speed until UpdateFromProxy is called.
            this.ProxyObject = proxy;
        }

        private static ITurnToFeatureSpeedProxy GetSpeedProxy(ITurnToFeatureProxy proxy)
        {
            return ITurnToFeatureProxy.getTurnToFeatureSpeed(proxy);
        }

        public override double Speed
        {
            get
            {
                return base.Speed;
            }
            set
            {
                base.Speed = value;
                GetSpeedProxy(this.ProxyObject).setSpeed(value);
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
            // Goes through base so the speed read from the proxy is not echoed back.
            base.Speed = GetSpeedProxy(this.ProxyObject).getSpeed();
        }
    }
}
