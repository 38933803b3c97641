/*
 * Runs a sensor's chain of survey settings over an observation container, one link at a time. Each
 * link's datum transformation yields new observations, its vertical adjustment may add a geoid
 * undulation observation, and the results are merged back into the container. The next link
 * therefore works on the updated container.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk.Internal;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// Base class for coordinate transformations of <see cref="ObservationContainer"/>s
   /// </summary>
   public class CoordinateTransformation
   {
      /// <summary>
      /// Transforms coodinates of the <see cref="ObservationContainer"/> based on 
      /// the settings of the <see cref="ISsiRtkSurvey.SurveySettings"/> of the given <see cref="SensorBase"/>.
      /// </summary>
      public static void TransformCoordinates(SensorBase sensor, ObservationContainer observationContainer)
      {
         // Without this interface, settings stays null, the loop never runs and the container is
         // left unchanged.
         var surveyInterface = sensor.GetInterface<ISsiRtkSurvey>();
         var settings = surveyInterface == null ? null : surveyInterface.SurveySettings;
         while(settings != null)
         {
            // A fresh list per link, so a vertical adjustment can still be added when no datum
            // transformation is set.
            var currentObservations = new List<IObservation>();
            var datumTransformation = settings.DatumTransformation as DatumTransformation;
            if(datumTransformation != null)
               currentObservations = datumTransformation.TransformObservations(sensor, observationContainer);

            var verticalAdjustmentTransformation = settings.VerticalAdjustment as VerticalAdjustment;
            var vertAdjustmentObservation = verticalAdjustmentTransformation == null
                                    ? null
                                    : verticalAdjustmentTransformation.GetGeoidUndulationObservation(observationContainer, currentObservations);
            if(vertAdjustmentObservation != null)
               currentObservations.Add(vertAdjustmentObservation);

            // Merge replaces held observations of the same type, so a later link's output
            // overrides an earlier one's.
            if(currentObservations.Any())
               observationContainer.Merge(currentObservations);
            // The chain ends when a link has no following settings.
            settings = settings.FollowingSettings;
         }
      }
   }
}
