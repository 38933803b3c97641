using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing extended dilution of precision.
   /// </summary>
   public class ExtendedDilutionOfPrecisionObservation : DilutionOfPrecisionObservation
                                                       , IExtendedDilutionOfPrecisionObservation
   {
      /// <summary>
      /// Adds geometric and time dilution to the three inherited values, and all five are
      /// immutable.
      /// </summary>
      private double _GDOP;
      private double _TDOP;

      /// <summary>
      /// Initializes a new instance of the <see cref="DilutionOfPrecisionObservation"/> class.
      /// </summary>
      /// <param name="hdop">The horizontal dilution of precision.</param>
      /// <param name="vdop">The vertical dilution of precision.</param>
      /// <param name="pdop">The (three dimensional) position dilution of precision.</param>
      /// <param name="gdop">The Geometric dilution of precision.</param>
      /// <param name="tdop">The Time dilution of Precision.</param>
      public ExtendedDilutionOfPrecisionObservation(double hdop, double vdop, double pdop, double gdop, double tdop)
         : base(hdop, vdop, pdop)
      {
         // The assignment order has no effect, since the setters only store values.
         TDOP = tdop;
         GDOP = gdop;
      }

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public override ObservationType ObservationType
      {
         // Overrides the base type. A container holding this observation answers to
         // ExtendedDilutionOfPrecision and not to DilutionOfPrecision.
         get { return ObservationType.ExtendedDilutionOfPrecision; }
      }

      #region IDilutionOfPrecisionObservation Members

      /// <summary>
      /// The Geometric dilution of precision
      /// </summary>
      public double GDOP
      {
         get { return _GDOP; }
         private set { _GDOP = value; }
      }

      /// <summary>
      /// The Time dilution of Precision
      /// </summary>
      public double TDOP
      {
         get { return _TDOP; }
         private set { _TDOP = value; }
      }

      #endregion

   }
}
