using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing dilution of precision.
   /// </summary>
   public class DilutionOfPrecisionObservation : IDilutionOfPrecisionObservation
   {
      /// <summary>
      /// The three values are set once in the constructor, and the instance is read-only
      /// afterwards.
      /// </summary>
      private double _HDOP;
      private double _PDOP;
      private double _VDOP;

      /// <summary>
      /// Initializes a new instance of the <see cref="DilutionOfPrecisionObservation"/> class.
      /// </summary>
      /// <param name="hdop">The horizontal dilution of precision.</param>
      /// <param name="vdop">The vertical dilution of precision.</param>
      /// <param name="pdop">The (three dimensional) position dilution of precision</param>
      public DilutionOfPrecisionObservation(double hdop, double vdop, double pdop)
      {
         // The order of the constructor arguments is hdop, vdop, pdop. Take care not to swap VDOP
         // and PDOP when building instances.
         HDOP = hdop;
         VDOP = vdop;
         PDOP = pdop;
      }

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public virtual ObservationType ObservationType
      {
         // Virtual so that ExtendedDilutionOfPrecisionObservation can report its own type.
         // Container lookups by the base type therefore will not find extended instances.
         get { return ObservationType.DilutionOfPrecision; }
      }

      #region IDilutionOfPrecisionObservation Members

      /// <summary>
      /// The horizontal dilution of precision.
      /// </summary>
      public double HDOP
      {
         get { return _HDOP; }
         private set { _HDOP = value; }
      }

      /// <summary>
      /// The vertical dilution of precision.
      /// </summary>
      public double VDOP
      {
         get { return _VDOP; }
         private set { _VDOP = value; }
      }

      /// <summary>
      /// The (three dimensional) position dilution of precision
      /// </summary>
      public double PDOP
      {
         get { return _PDOP; }
         private set { _PDOP = value; }
      }

      #endregion
   }
}
