using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a geoid undulation (geoid height or geoid deviation).
   /// </summary>
   public class GeoidUndulationObservation : IGeoidUndulationObservation
   {
      /// <summary>
      /// The deviation is stored together with the name of the model that produced it, so values
      /// from different models can be told apart. A null model name is accepted as is.
      /// </summary>
      private double _Deviation;
      private string _GeoidModel;

      /// <summary>
      /// Initializes a new instance of the <see cref="GeoidUndulationObservation"/> class.
      /// </summary>
      /// <param name="deviation">The deviation of the geoid model.</param>
      /// <param name="geoidModel">The used geoid model.</param>
      public GeoidUndulationObservation(double deviation, string geoidModel)
      {
         Deviation = deviation;
         GeoidModel = geoidModel;
      }

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         // Fixed type used by ObservationContainer lookups.
         get { return ObservationType.GeoidUndulation; }
      }

      #endregion

      #region IGeoidUndulationObservation Members

      /// <summary>
      /// The deviation of the geoid model.
      /// </summary>
      public double Deviation
      {
         get { return _Deviation; }
         private set { _Deviation = value; }
      }

      /// <summary>
      /// The used geoid model.
      /// </summary>
      public string GeoidModel
      {
         get { return _GeoidModel; }
         private set { _GeoidModel = value; }
      }

      #endregion
   }
}
