using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// Turns the sensor continuously, like a joystick, until stopped.
    /// </summary>
    public interface ISsiJoystick : ISsiInterface
    {
        event EventHandler<TurningStateChangedEventArgs> TurningStateChanged;

        TurningState TurningState { get; }

        bool IsSupported(JoystickTurnType type);

        IEnumerable<JoystickTurnType> ListSupportedTurnTypes();

        IJoystickTurn CreateTurn(JoystickTurnType turnType);

        void StartJoystick(IJoystickTurn turn);

        IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback, object state);

        IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback);

        void EndStartJoystick(IAsyncResult asyncResult);

        void StopJoystick();

        IAsyncResult BeginStopJoystick(AsyncCallback callback, object state);

        IAsyncResult BeginStopJoystick(AsyncCallback callback);

        void EndStopJoystick(IAsyncResult asyncResult);
    }
}
