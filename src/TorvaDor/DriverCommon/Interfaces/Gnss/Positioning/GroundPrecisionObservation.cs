using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing ground precision.
   /// </summary>
   public class GroundPrecisionObservation : PrecisionObservation
                                           , IGroundPrecisionObservation
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="GroundPrecisionObservation"/> class.
      /// </summary>
      /// <param name="horizontalPrecision">The horizontal precision.</param>      
      /// <param name="verticalPrecision">The vertical precision.</param>      
      public GroundPrecisionObservation(double horizontalPrecision, double verticalPrecision)
         : base(horizontalPrecision, verticalPrecision)
      {
      }

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public override ObservationType ObservationType
      {
         // Overrides the precision type, so that ground precision is kept distinct from the
         // precision it inherits from.
         get { return ObservationType.GroundPrecision; }
      }
   }
}
