using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a magnetic disturbance.
   /// </summary>
   public class MagneticDisturbanceObservation : IMagneticDisturbanceObservation
   {
      /// <summary>
      /// Direction and strength disturbance are independent values, and both are immutable after
      /// construction.
      /// </summary>
      private double _MagneticDirectionDisturbance;
      private double _MagneticStrengthDisturbance;

      /// <summary>
      /// Initializes a new instance of the <see cref="MagneticDisturbanceObservation"/> class.
      /// </summary>
      /// <param name="magneticDirectionDisturbance">The magnetic direction disturbance.</param>
      /// <param name="magneticStrengthDisturbance">The magnetic strength disturbance.</param>
      public MagneticDisturbanceObservation(double magneticDirectionDisturbance, double magneticStrengthDisturbance)
      {
         // The constructor takes direction first and strength second; the assignment order here
         // has no effect.
         MagneticStrengthDisturbance = magneticStrengthDisturbance;
         MagneticDirectionDisturbance = magneticDirectionDisturbance;
      }

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         get { return ObservationType.MagneticDisturbance; }
      }

      #endregion

      #region IMagneticDisturbanceObservation Members

      /// <summary>
      /// The magnetic direction disturbance.
      /// </summary>
      public double MagneticDirectionDisturbance
      {
         get { return _MagneticDirectionDisturbance; }
         private set { _MagneticDirectionDisturbance = value; }
      }

      /// <summary>
      /// The magnetic strength disturbance.
      /// </summary>
      public double MagneticStrengthDisturbance
      {
         get { return _MagneticStrengthDisturbance; }
         private set { _MagneticStrengthDisturbance = value; }
      }

      #endregion
   }
}
