using System;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Carries the observations of one positioning update.
    /// </summary>
    public class PositioningObservationEventArgs : EventArgs
    {
        private readonly IObservationContainer _observations;

        public PositioningObservationEventArgs(IObservationContainer observations)
        {
            _observations = observations;
        }

        public IObservationContainer GetObservations()
        {
            return _observations;
        }
    }
}
