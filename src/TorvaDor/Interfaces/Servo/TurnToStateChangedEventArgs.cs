using System;

namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Carries the new state of the servo.
    /// </summary>
    public class TurnToStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the TurnToStateChangedEventArgs class.
        /// </summary>
        /// <param name="turnToState">The new state.</param>
        public TurnToStateChangedEventArgs(TurnToState turnToState)
        {
            TurnToState = turnToState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public TurnToState TurnToState { get; private set; }
    }
}
