using System;

namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// Carries the new state of the tilt sensor.
    /// </summary>
    public class TiltStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the TiltStateChangedEventArgs class.
        /// </summary>
        /// <param name="tiltState">The new tilt state.</param>
        public TiltStateChangedEventArgs(TiltState tiltState)
        {
            TiltState = tiltState;
        }

        /// <summary>
        /// Gets the new tilt state.
        /// </summary>
        public TiltState TiltState { get; private set; }
    }
}
