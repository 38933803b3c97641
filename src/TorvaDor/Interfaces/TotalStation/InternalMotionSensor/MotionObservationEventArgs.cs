/*
 * Event data that wraps one observation container for motion-sensor handlers.
 */
using TorvaDor.Interfaces.TotalStation.Observations;
using System;

namespace TorvaDor.Interfaces.TotalStation.InternalMotionSensor
{
    public class MotionObservationEventArgs : EventArgs
    {
        private readonly IObservationContainer observations;

        public MotionObservationEventArgs(IObservationContainer observations)
        {
            this.observations = observations;
        }

        /// <summary>
        /// Returns the same reference that was given to the constructor, held in a readonly field.
        /// </summary>
        public IObservationContainer GetObservations()
        {
            return observations;
        }
    }
}
