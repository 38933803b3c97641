using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation container that contains instances of observation values
   /// </summary>
   public partial class ObservationContainer : IObservationContainer
   {
      /// <summary>
      /// Insertion order is kept, and duplicates of one type are allowed. Lookups return the first
      /// match.
      /// </summary>
      private readonly List<IObservation> _Observations = new List<IObservation>();      

      /// <summary>
      /// Default constructor.
      /// </summary>
      public ObservationContainer()
      {         
      }

      /// <summary>
      /// Constructor to initialize the container with a given set of observatios.
      /// </summary>
      /// <param name="observations">Observations</param>
      public ObservationContainer(IEnumerable<IObservation> observations)
         : this()
      {
         // A null sequence throws ArgumentNullException from List.AddRange.
         AddRange(observations);
      }

      /// <summary>
      /// Adds a new <see cref="IObservation"/> to the container.
      /// </summary>
      /// <param name="observation">The observation to add.</param>
      public void Add(IObservation observation)
      {
         // No check is made for an existing observation of the same type, so adding twice keeps
         // both.
         _Observations.Add(observation);
      }

      /// <summary>
      /// Adds many <see cref="IObservation"/> to the container.
      /// </summary>
      /// <param name="observations">The observation to add.</param>
      public void AddRange(IEnumerable<IObservation> observations)
      {
         _Observations.AddRange(observations);
      }

      /// <summary>
      /// Adds transformed observations; each replaces the observation of the same type already held.
      /// </summary>
      public void Merge(IEnumerable<IObservation> observations)
      {
         foreach (var observation in observations)
         {
            _Observations.RemoveAll(o => o.ObservationType == observation.ObservationType);
            _Observations.Add(observation);
         }
      }

      /// <summary>
      /// Returns true if there are observations of the given type.
      /// </summary>
      /// <param name="observationType">The observation type to assert the existance of.</param>
      public bool HasObservation<TObservation>(ObservationType<TObservation> observationType)
         where TObservation : IObservation
      {
         // The match is on the exact reported type. A derived observation that overrides its type
         // is not counted under its base type.
         return _Observations.Any(o => o.ObservationType == observationType);
      }

      /// <summary>
      /// Returns true if there are observations of the given type.
      /// </summary>
      /// <param name="observationType">The observation type to assert the existance of.</param>
      public bool HasObservation(ObservationType observationType)
      {
         return _Observations.Any(o => o.ObservationType == observationType);
      }

      /// <summary>
      /// Returns an observation by observation type.
      /// </summary>
      /// <param name="observationType">The type of the desired observation.</param>
      public TObservation GetObservation<TObservation>(ObservationType<TObservation> observationType)
          where TObservation : IObservation
      {
         // Returns the first match, or default (null for reference types) when none exists. The
         // cast assumes that the type tag agrees with the class of the observation.
         return (TObservation)_Observations.Find(o => o.ObservationType == observationType);
      }

      /// <summary>
      /// Returns all observations of this container.
      /// </summary>
      public IEnumerable<IObservation> GetObservations()
      {
         // Returns the live list without copying it. Callers can cast it back and change it, and
         // enumerating it while adding throws.
         return _Observations;
      }
   }
}
