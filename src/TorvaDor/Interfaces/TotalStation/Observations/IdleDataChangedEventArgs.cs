using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Provides the observations of the IdleDataChanged event.
    /// </summary>
    public class IdleDataChangedEventArgs : EventArgs
    {
        private readonly IObservationContainer observations;

        public IdleDataChangedEventArgs(IObservationContainer observations)
        {
            this.observations = observations;
        }

        public IObservationContainer GetObservations()
        {
            return observations;
        }
    }
}
