/*
 * Wraps a native turn-to angle parameter so that setting the spherical angles stores them locally
 * and also writes them to the proxy. UpdateFromProxy copies the proxy's current angles back into
 * the local state. TurnToServo.TurnTo later takes the proxy from ProxyObject and passes it to the
 * servo.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class AngleParameter : TurnToParameterAngle, IProxyObjectHolder<ITurnToParameterProxy>
    {
        private ITurnToParameterProxy proxyObject;

        /// <summary>
        /// The constructor does not call UpdateFromProxy, so Angles holds whatever the base
        /// constructor sets up until UpdateFromProxy runs or Angles is assigned.
        /// </summary>
        public AngleParameter(ITurnToParameterProxy proxy)
            : base(0.0, System.Math.PI, System.Math.PI, System.Math.PI * 2.0)
        {
            this.ProxyObject = proxy;
        }

        private ITurnToParameterAngleProxy AngleProxy
        {
            get
            {
                return ITurnToParameterProxy.getTurnToParameterAngle(this.ProxyObject);
            }
        }

        public override TorvaDor.SphericalAngles Angles
        {
            get
            {
                return base.Angles;
            }
            set
            {
                // The local value is stored before the proxy write, so if setAngles throws, Angles
                // already returns the new value.
                base.Angles = value;
                this.AngleProxy.setAngles(new SphericalAnglesProxy(value.HorizontalAngle, value.VerticalAngle));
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
            SphericalAnglesProxy sphericalAnglesProxy = this.AngleProxy.getAngles();
            // Assigns through base rather than this.Angles, so angles read from the proxy are not
            // written straight back to it.
            base.Angles = new TorvaDor.SphericalAngles(sphericalAnglesProxy.getHorizontalAngle(), sphericalAnglesProxy.getVerticalAngle());
        }
    }
}
