using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a coordinate.
   /// </summary>
   public class CoordinateObservation : ICoordinateObservation
   {
      /// <summary>
      /// Assigned only in the constructor, so the observation is immutable after creation.
      /// </summary>
      private Coordinates _Coordinates;

      /// <summary>
      /// Initializes a new instance of the <see cref="CoordinateObservation"/> class.
      /// </summary>
      /// <param name="coordinates">The observed coordinates.</param>
      public CoordinateObservation(Coordinates coordinates)
      {
         Coordinates = coordinates;
      }

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public virtual ObservationType ObservationType
      {
         // Virtual so that derived observations such as GroundCoordinateObservation can report
         // their own type while reusing the coordinate storage.
         get { return ObservationType.Coordinate; }
      }

      #region CoordinateObservation Members

      /// <summary>
      /// The observed coordinates.
      /// </summary>
      public Coordinates Coordinates
      {
         get { return _Coordinates; }
         private set { _Coordinates = value; }
      }

      #endregion
   }
}
