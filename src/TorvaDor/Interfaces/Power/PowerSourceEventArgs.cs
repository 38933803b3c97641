using System;

namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// Carries the power source the sensor now runs on.
    /// </summary>
    public class PowerSourceEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the PowerSourceEventArgs class.
        /// </summary>
        /// <param name="powerSource">The current power source.</param>
        public PowerSourceEventArgs(IPowerSource powerSource)
        {
            PowerSource = powerSource;
        }

        /// <summary>
        /// Gets the current power source.
        /// </summary>
        public IPowerSource PowerSource { get; private set; }
    }
}
