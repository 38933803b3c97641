/*
 * Registers a filter with DataIntercepter that rejects slope-distance results by returning null
 * and records the cause in DistanceUnuseReason. Non-prism results must lie within the range and
 * deviation limits held in DataManager, while prism results pass unless their distance is NaN.
 * Initialize must run for the filter to be registered.
 */
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;

namespace ObdeNix
{
    public static class Intercepters
    {
        /// <summary>
        /// Intercepterによって除外された理由
        /// </summary>
        public enum Reason
        {
            None = 0,
            RangeError = 1,
            DeviationError = 2,
            FinelockError = 3,
        };

        public static Reason DistanceUnuseReason { get; private set; }

        public static void Initialize()
        {
            DataIntercepter.RegisterIntercepter(DistanceAccuracyIntercepter);
        }

        private static DistanceAccuracy DistanceAccuracyIntercepter(DistanceAccuracy accuracy)
        {
            // The reason is reset on every call, so it describes only the latest result; a NaN
            // slope distance is rejected with the reason left at None.
            DistanceUnuseReason = Reason.None;

            if (Distance.IsNaN(accuracy.SlopeDistance))
            {
                return null;
            }

            if (!DataManager.IsPrism)
            {
                var bottom = new Distance(DataManager.NonPrismMeasureMinRange, DistanceUnitType.Meter);
                var top = new Distance(DataManager.NonPrismMeasureMaxRange, DistanceUnitType.Meter); ;
                // Both bounds are inclusive, so exactly 2 m and exactly 300 m are accepted with
                // the defaults.
                if ((accuracy.SlopeDistance < bottom) || (accuracy.SlopeDistance > top))
                {
                    DistanceUnuseReason = Reason.RangeError;
                    return null;
                }

                var nsgStdDeviation = new Distance(DataManager.NonPrismStdDev, DistanceUnitType.Millimeter);
                // A NaN deviation is not rejected; otherwise the limit is NonPrismStdDev in
                // millimetres, 3 mm by default.
                if (!Distance.IsNaN(accuracy.Deviation) &&  accuracy.Deviation > nsgStdDeviation)
                {
                    DistanceUnuseReason = Reason.DeviationError;
                    return null;
                }
            }

            // The accepted result is returned unchanged.
            return accuracy;
        }
    }
}
