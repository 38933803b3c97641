using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The observations of one positioning update, looked up by their type.
    /// </summary>
    public interface IObservationContainer
    {
        bool HasObservation<TObservation>(ObservationType<TObservation> observationType) where TObservation : IObservation;
        TObservation GetObservation<TObservation>(ObservationType<TObservation> observationType) where TObservation : IObservation;
        IEnumerable<IObservation> GetObservations();
    }
}
