using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a motion state.
   /// </summary>
   public class MotionStateObservation : IMotionStateObservation

   {
      /// <summary>
      /// Holds the motion state for this epoch and is set only in the constructor.
      /// </summary>
      private MotionState _State;

      /// <summary>
      /// Initializes a new instance of the <see cref="MotionStateObservation"/> class.
      /// </summary>
      /// <param name="state">Current motion state.</param>
      public MotionStateObservation(MotionState state)
      {
         State = state;
      }

      #region IMotionStateObservation Members

      /// <summary>
      /// Current motion state.
      /// </summary>
      public MotionState State
      {
         get { return _State; }
         private set { _State = value; }
      }

      #endregion

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         // Fixed type used by ObservationContainer lookups.
         get { return ObservationType.MotionState; }
      }

      #endregion
   }
}
