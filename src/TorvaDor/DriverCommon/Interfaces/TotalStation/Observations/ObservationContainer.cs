/*
 * Keeps a fixed snapshot of observations and lets callers fetch one by its type, test whether any
 * of a type is present, or count them.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// A container for observations.
    /// </summary>
    public class ObservationContainer : IObservationContainer
    {
        private readonly List<IObservation> _observations;


        /// <summary>
        /// Creates an instance of <see cref="ObservationContainer"/>.
        /// </summary>
        /// <param name="observations">Observations for this <see cref="ObservationContainer"/>.</param>
        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            // Copies the sequence into a private list, so later changes to the caller's source do
            // not alter this container.
            _observations = new List<IObservation>(observations);
        }


        /// <inheritdoc/>
        public T GetObservation<T>()
            where T : IObservation
        {
            // Scans in insertion order and returns the first entry assignable to T, so with two
            // matches the earlier one wins; null entries never match.
            foreach (IObservation observation in _observations)
            {
                if (observation is T)
                {
                    return (T)observation;
                }
            }

            // Reached when nothing matches, which gives null for reference types.
            return default(T);
        }

        /// <inheritdoc/>
        public bool HasObservation<T>()
            where T : IObservation
        {
            return _observations.OfType<T>().Any();
        }


        /// <inheritdoc/>
        public int Count => _observations.Count;
    }
}
