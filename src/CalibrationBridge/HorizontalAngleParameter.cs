/*
 * Wraps a native horizontal-angle turn-to parameter. Setting HorizontalAngle updates the local
 * value and then the proxy, and the constructor loads the proxy's current angle so the wrapper
 * starts in step with it.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class HorizontalAngleParameter : TurnToParameterHorizontalAngle, IProxyObjectHolder<ITurnToParameterProxy>
    {
        private ITurnToParameterProxy proxyObject;

        public HorizontalAngleParameter(ITurnToParameterProxy angle)
        {
            this.ProxyObject = angle;
            // ProxyObject is assigned first because UpdateFromProxy reads the angle through it.
            this.UpdateFromProxy();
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
                ITurnToParameterProxy.getTurnToParameterHorizontalAngle(this.ProxyObject).setHorizontalAngle(value);
            }
        }

        public ITurnToParameterProxy ProxyObject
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
            // Writes through base so the angle read from the proxy is not pushed back to it.
            base.HorizontalAngle = ITurnToParameterProxy.getTurnToParameterHorizontalAngle(this.ProxyObject).getHorizontalAngle();
        }
    }
}
