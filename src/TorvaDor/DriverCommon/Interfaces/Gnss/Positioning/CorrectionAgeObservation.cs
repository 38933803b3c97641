using System;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing the correction age.
   /// </summary>
   public class CorrectionAgeObservation : ICorrectionAgeObservation
   {
      /// <summary>
      /// Correction age, for example 2.5 seconds since the last received correction message. Set
      /// only in the constructor.
      /// </summary>
      private TimeSpan _Age;

      /// <summary>
      /// Initializes a new instance of the <see cref="CorrectionAgeObservation"/> class.
      /// </summary>
      /// <param name="age">The age of the corrections</param>
      public CorrectionAgeObservation(TimeSpan age)
      {
         Age = age;
      }

      #region CorrectionAgeObservation Members

      /// <summary>
      /// The age of the corrections.
      /// </summary>
      public TimeSpan Age
      {
         get { return _Age; }
         private set { _Age = value; }
      }

      #endregion

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         // Not virtual, unlike the coordinate and precision observations, so this class is not
         // meant to be specialised by type.
         get { return ObservationType.CorrectionAge; }
      }

      #endregion
   }
}
