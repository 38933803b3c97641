/*
 * Mock joystick feature that sends turn commands to the sensor's simulator and keeps TurningState
 * in step with them. CreateTurn builds a turn object for one of the two listed types.
 * StartJoystick checks the turn, moves TurningState to Undefined and passes the turn to _doTurn,
 * which casts it by type and calls Simulator.StartJoystick. The state ends as Running, or as
 * Stopped if the simulator call throws. StopJoystick moves through Stopping to Stopped and falls
 * back to Running on failure.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.Interfaces.Joystick;

namespace TorvaDor.Driver.MockBase.Features
{
    public class SsiJoystick : SsiJoystickBase
    {
        private readonly MockSensorBase _sensor;


        public SsiJoystick(MockSensorBase sensor)
        {
            _sensor = sensor;
        }


        public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes()
        {
            yield return JoystickTurnType.PresetSpeed;
            yield return JoystickTurnType.VariableSpeed;
        }


        public override IJoystickTurn CreateTurn(JoystickTurnType turnType)
        {
            if(!IsSupported(turnType))
                throw new ArgumentException(
                    "Unsupported turn type. Use ListSupportedTurnTypes() to get supported types.", "Turn type");

            switch(turnType)
            {
                case JoystickTurnType.PresetSpeed:
                    return new JoystickTurnPresetDirection(1);

                case JoystickTurnType.VariableSpeed:
                    return new JoystickTurnVariableDirection(1);

                default:
                    throw new ArgumentOutOfRangeException(turnType.ToString());
            }
        }


        public override void StartJoystick(IJoystickTurn turn)
        {
            if(turn == null)
                throw new ArgumentNullException("turn");

            if(!IsSupported(turn.Type))
                throw new ArgumentException("Given joystick turn is not supported.", "turn");

            // Runs before any TurningState change, so if this throws the state is left untouched.
            _sensor.ThrowSensorErrors();
            try
            {
                TurningState = TurningState.Undefined; // Must pass through this value to get change event.

                // If this throws, the catch sets Stopped and rethrows, so the state never stays at
                // Undefined.
                _doTurn(turn);
            }
            catch
            {
                TurningState = TurningState.Stopped;
                throw;
            }

            TurningState = TurningState.Running;
        }


        public override void StopJoystick()
        {
            _sensor.ThrowSensorErrors();
            try
            {
                TurningState = TurningState.Stopping;

                // If the simulator throws here, the catch puts the state back to Running and
                // rethrows, whatever state it had before Stopping.
                _sensor.Simulator.StopJoystick();

                TurningState = TurningState.Stopped;
            }
            catch
            {
                TurningState = TurningState.Running;
                throw;
            }
        }


        private void _doTurn(IJoystickTurn turn)
        {
            // The cast in each case relies on turn.Type matching the turn's concrete interface.
            switch(turn.Type)
            {
                case JoystickTurnType.PresetSpeed:
                    IJoystickTurnPresetDirection presetTurn = (IJoystickTurnPresetDirection) turn;
                    // Speed is scaled by 100 and truncated toward zero, e.g. 0.456 becomes 45 and
                    // -0.456 becomes -45.
                    _sensor.Simulator.StartJoystick(presetTurn.Preset, (int) (presetTurn.Speed*100));
                    break;

                case JoystickTurnType.VariableSpeed:
                    IJoystickTurnVariableDirection variableTurn = (IJoystickTurnVariableDirection) turn;
                    _sensor.Simulator.StartJoystick(variableTurn.HorizontalSpeed, variableTurn.VerticalSpeed);
                    break;
            }
        }
    }
}
