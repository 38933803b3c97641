using System.Collections.Generic;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// Runs the least-squares resection over a set of sights.
    /// </summary>
    internal static class ResectionComputeMain
    {
        /// <summary>
        /// Solves the instrument position from <paramref name="items"/>, each sighted with a target
        /// of <paramref name="height"/>. Returns null when no position can be found; otherwise the
        /// residuals are stored on each sight.
        /// </summary>
        public static ResectionResult Compute(IList<ResectionMeasurementWrap> items, Distance height)
        {
            var targetHeight = Distance.IsNaN(height) ? 0.0 : height.Raw;
            var controller = new SurveyControllerResection(ResectionDefine.CenteringError, ResectionDefine.TargetCenteringError,
                ResectionDefine.FreeScale, ResectionDefine.FixedScale);

            for (var id = 0; id < items.Count; id++)
            {
                var item = items[id];
                controller.AddStation(id, item.Point);

                var angleError = System.Math.Sqrt(item.HorizontalAngleVariance);
                if (!double.IsNaN(item.HorizontalAngle))
                    controller.AddHzAngle(id, item.HorizontalAngle, angleError);

                // Heights are used only where the known point has one.
                var hasHeight = !Distance.IsNaN(item.Point.Z);
                if (hasHeight && !double.IsNaN(item.VerticalAngle))
                    controller.AddVtAngle(id, item.VerticalAngle, angleError, 0.0, targetHeight);

                if (!double.IsNaN(item.HorizontalDistance))
                {
                    var distanceError = System.Math.Sqrt(item.HorizontalDistanceVariance);
                    controller.AddHzDistance(id, item.HorizontalDistance, distanceError);
                    if (hasHeight)
                        controller.AddVtDistance(id, item.VerticalDistance - targetHeight, distanceError);
                }
            }

            if (!controller.Compute()) return null;

            for (var id = 0; id < items.Count; id++)
            {
                controller.Residual(id, out var x, out var y, out var z, out var hzDistance, out var vtDistance, out var hzAngle, out var vtAngle);
                items[id].StandardError = new ResectionError(hzAngle, vtAngle, hzDistance, vtDistance, x, y, z);
            }

            return new ResectionResult(controller);
        }
    }
}
