using System;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation
{
    /// <summary>
    /// Angle helpers of the computations.
    /// </summary>
    internal static class AngleExtensions
    {
        /// <summary>
        /// Directions are kept as they are in the northern hemisphere and turned half a circle in
        /// the southern one, following <see cref="Condition.Hemisphere"/>.
        /// </summary>
        public static Angle Hemisphere(this Angle angle)
        {
            if (Condition.Hemisphere == Entity.Setting.Hemisphere.North)
                return angle;

            return angle - Math.PI;
        }

        public static double Hemisphere(this double angle)
        {
            if (Condition.Hemisphere == Entity.Setting.Hemisphere.North)
                return angle;

            return ((Angle)(angle - Math.PI)).Positive().Raw;
        }

        /// <summary>
        /// The angle reduced to [0, 2π).
        /// </summary>
        public static double WholeCircle(this double angle)
        {
            var value = angle % (2 * Math.PI);
            return value < 0 ? value + 2 * Math.PI : value;
        }
    }
}
