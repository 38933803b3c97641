using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing the epoch number.
   /// </summary>
   public class EpochObservation : IEpochObservation
   {
      /// <summary>
      /// The epoch number is stored exactly as given, and no range is enforced.
      /// </summary>
      private int _Epoch;

      /// <summary>
      /// Initializes a new instance of the <see cref="EpochObservation"/> class.
      /// </summary>
      public EpochObservation(int epoch)
      {
         Epoch = epoch;
      }

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         // Lookups in ObservationContainer match on this value, so it must stay unique per
         // observation class.
         get { return ObservationType.Epoch; }
      }

      #endregion

      #region IEpochObservation Members

      /// <summary>
      /// epoch number
      /// </summary>
      public int Epoch
      {
         get { return _Epoch; }
         private set { _Epoch = value; }
      }

      #endregion
   }
}
