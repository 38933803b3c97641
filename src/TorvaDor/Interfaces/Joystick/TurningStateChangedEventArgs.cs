using System;

namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// Carries the new state of the joystick turn.
    /// </summary>
    public class TurningStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the TurningStateChangedEventArgs class.
        /// </summary>
        /// <param name="turningState">The new state.</param>
        public TurningStateChangedEventArgs(TurningState turningState)
        {
            TurningState = turningState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public TurningState TurningState { get; private set; }
    }
}
