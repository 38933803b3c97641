/*
 * Mirrors a native dual-speed turn-to feature that has separate horizontal and vertical angle
 * speeds. Every set writes the value through to the proxy, and UpdateFromProxy reloads both speeds
 * from it. The maximum speed is read from the proxy once, at construction, and handed to the base
 * class. TurnToServo collects the proxy through ProxyObject when it builds turn-to settings.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class DualSpeedFeature : TurnToFeatureDualSpeed, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public DualSpeedFeature(ITurnToFeatureProxy proxy)
            : base(GetDualSpeedProxy(proxy).getMaximumSpeed())
        {
            this.ProxyObject = proxy;
            // ProxyObject must already be set here, because UpdateFromProxy reads both speeds
            // through it.
            this.UpdateFromProxy();
        }

        /// <summary>
        /// Resolves the dual-speed view of the proxy again on each call instead of caching it.
        /// </summary>
        private static ITurnToFeatureDualSpeedProxy GetDualSpeedProxy(ITurnToFeatureProxy proxy)
        {
            return ITurnToFeatureProxy.getTurnToFeatureDualSpeed(proxy);
        }

        public override double HorizontalAngleSpeed
        {
            get
            {
                return base.HorizontalAngleSpeed;
            }
            set
            {
                base.HorizontalAngleSpeed = value;
                GetDualSpeedProxy(this.ProxyObject).setHorizontalAngleSpeed(value);
            }
        }

        public override double VerticalAngleSpeed
        {
            get
            {
                return base.VerticalAngleSpeed;
            }
            set
            {
                base.VerticalAngleSpeed = value;
                GetDualSpeedProxy(this.ProxyObject).setVerticalAngleSpeed(value);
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
            // Base setters are used so the values just read are not sent back to the proxy.
            base.HorizontalAngleSpeed = GetDualSpeedProxy(this.ProxyObject).getHorizontalAngleSpeed();
            base.VerticalAngleSpeed = GetDualSpeedProxy(this.ProxyObject).getVerticalAngleSpeed();
        }
    }
}
