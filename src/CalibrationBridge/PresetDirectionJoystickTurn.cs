/*
 * A public preset-direction joystick turn that mirrors its state into the device's turn proxy. The
 * constructor takes the maximum speed from the proxy for the base class, then reads the current
 * speed and preset from it. Each setter stores the value in the base before writing it to the
 * proxy. StartJoystick reaches that proxy through ProxyObject.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
    internal class PresetDirectionJoystickTurn : JoystickTurnPresetDirection,  IProxyObjectHolder<IJoystickTurnProxy>
    {
        private IJoystickTurnProxy _proxyObject;

        /// <summary>
        /// The base call has to use the parameter because ProxyObject is not yet set at that point.
        /// ProxyObject must be assigned before UpdateFromProxy, which reads through it.
        /// </summary>
        public PresetDirectionJoystickTurn(IJoystickTurnProxy proxyObject)
            : base(IJoystickTurnProxy.getJoystickTurnPresetDirection(proxyObject).getMaximumSpeed())
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override DirectionPreset Preset
        {
            get { return base.Preset; }
            set
            {
                base.Preset = value;
                IJoystickTurnProxy.getJoystickTurnPresetDirection(ProxyObject).setDirectionPreset(DirectionPresetMap.Map.MapKeyToValue(value));
            }
        }

        public override double Speed
        {
            get { return base.Speed; }
            set
            {
                base.Speed = value;
                IJoystickTurnProxy.getJoystickTurnPresetDirection(ProxyObject).setSpeed(value);
            }
        }

        public IJoystickTurnProxy ProxyObject
        {
            get { return _proxyObject; }
            private set { _proxyObject = value; }
        }


        /// <summary>
        /// Assigns base.Speed and base.Preset directly, so the values read from the device are not
        /// written back through the overriding setters.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.Speed = IJoystickTurnProxy.getJoystickTurnPresetDirection(ProxyObject).getSpeed();
            base.Preset = DirectionPresetMap.Map.MapValueToKey(IJoystickTurnProxy.getJoystickTurnPresetDirection(ProxyObject).getDirectionPreset());
        }




        /// <summary>
        /// Maps the eight compass presets both ways between the public and proxy enums.
        /// </summary>
        private class DirectionPresetMap : MappingTable<DirectionPresetMap, DirectionPreset, DirectionPresetProxy>
        {
            protected override void Fill()
            {
                Add(DirectionPreset.Up, DirectionPresetProxy.DP_Up);
                Add(DirectionPreset.UpRight, DirectionPresetProxy.DP_UpRight);
                Add(DirectionPreset.Right, DirectionPresetProxy.DP_Right);
                Add(DirectionPreset.DownRight, DirectionPresetProxy.DP_DownRight);
                Add(DirectionPreset.Down, DirectionPresetProxy.DP_Down);
                Add(DirectionPreset.DownLeft, DirectionPresetProxy.DP_DownLeft);
                Add(DirectionPreset.Left, DirectionPresetProxy.DP_Left);
                Add(DirectionPreset.UpLeft, DirectionPresetProxy.DP_UpLeft);
            }
        }
    }
}
