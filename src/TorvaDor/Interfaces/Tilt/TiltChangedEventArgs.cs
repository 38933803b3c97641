using System;

namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// Carries a new tilt reading.
    /// </summary>
    public class TiltChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the TiltChangedEventArgs class.
        /// </summary>
        /// <param name="tilt">The tilt reading.</param>
        public TiltChangedEventArgs(LevelTilt tilt)
        {
            Tilt = tilt;
        }

        /// <summary>
        /// Gets the tilt reading.
        /// </summary>
        public LevelTilt Tilt { get; private set; }
    }
}
