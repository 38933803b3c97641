/*
 * A variable-direction joystick turn that keeps its horizontal and vertical speeds in the base
 * class and mirrors each set into the device's turn proxy. The maximum speed passed to the base
 * comes from the proxy, and the constructor then stores the proxy and loads the current speeds.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
    internal class VariableDirectionJoystickTurn : JoystickTurnVariableDirection, IProxyObjectHolder<IJoystickTurnProxy>
    {
        private IJoystickTurnProxy _proxyObject;

        public VariableDirectionJoystickTurn(IJoystickTurnProxy proxyObject)
            : base(IJoystickTurnProxy.getJoystickTurnVariableDirection(proxyObject).getMaximumSpeed())
        {

            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override double HorizontalSpeed
        {
            get { return base.HorizontalSpeed; }
            set
            {
                base.HorizontalSpeed = value;
                IJoystickTurnProxy.getJoystickTurnVariableDirection(ProxyObject).setHorizontalSpeed(value);
            }
        }

        public override double VerticalSpeed
        {
            get { return base.VerticalSpeed; }
            set
            {
                base.VerticalSpeed = value;
                IJoystickTurnProxy.getJoystickTurnVariableDirection(ProxyObject).setVerticalSpeed(value);
            }
        }

        public IJoystickTurnProxy ProxyObject
        {
            get { return _proxyObject; }
            private set { _proxyObject = value; }
        }

        /// <summary>
        /// Writes the base properties directly, so reading the device's speeds does not send them
        /// back to the proxy. ProxyObject must already be set before this runs.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.HorizontalSpeed = IJoystickTurnProxy.getJoystickTurnVariableDirection(ProxyObject).getHorizontalSpeed();
            base.VerticalSpeed = IJoystickTurnProxy.getJoystickTurnVariableDirection(ProxyObject).getVerticalSpeed();
        }
    }
}
