using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a ground coordinate.
   /// </summary>
   public class GroundCoordinateObservation : CoordinateObservation
                                             , IGroundCoordinateObservation
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="GroundCoordinateObservation"/> class.   
      /// </summary>
      /// <param name="coordinates">The observed coordinates.</param>
      public GroundCoordinateObservation(Coordinates coordinates)
         : base(coordinates)
      {
      }

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public override ObservationType ObservationType
      {
         // Overrides the coordinate type, so that lookups for plain Coordinate observations do not
         // return ground coordinates.
         get { return ObservationType.GroundCoordinate; }
      }
   }
}
