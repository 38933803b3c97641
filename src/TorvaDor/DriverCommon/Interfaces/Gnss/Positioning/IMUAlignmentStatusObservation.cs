using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a IMU alignment status.
   /// </summary>
   public class IMUAlignmentStatusObservation : IIMUAlignmentStatusObservation
   {
      /// <summary>
      /// Holds the alignment status reported for this epoch and is set only once.
      /// </summary>
      private IMUAlignmentStatus _AlignmentStatus;

      /// <summary>
      /// Initializes a new instance of the <see cref="IMUAlignmentStatusObservation"/> class.
      /// </summary>
      /// <param name="alignmentStatus">The IMU alignment status.</param>
      public IMUAlignmentStatusObservation(IMUAlignmentStatus alignmentStatus)
      {
         AlignmentStatus = alignmentStatus;
      }

      #region IMUAlignmentStatusObservation

      /// <summary>
      /// The IMU alignment status.
      /// </summary>
      public IMUAlignmentStatus AlignmentStatus
      {
         get { return _AlignmentStatus; }
         private set { _AlignmentStatus = value; }
      }

      #endregion

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         // Fixed type used by ObservationContainer lookups; this class is not overridable.
         get { return ObservationType.IMUAlignmentStatus; }
      }

      #endregion
   }
}
