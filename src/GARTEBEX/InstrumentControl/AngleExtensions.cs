/*
 * Shifts angles by pi radians unless the configured hemisphere is North, in which case values pass
 * through unchanged.
 */
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.Model.Raw;
using System;

namespace GARTEBEX.InstrumentControl
{
    internal static class AngleExtensions
    {
        public static Angle Hemisphere(this Angle angle)
        {
            if (Condition.Hemisphere == GARTEBEX.DataStore.Entity.Setting.Hemisphere.North)
                return angle;

            return angle - Math.PI;
        }

        public static double Hemisphere(this double angle)
        {
            if (Condition.Hemisphere == GARTEBEX.DataStore.Entity.Setting.Hemisphere.North)
                return angle;

            // For example, 0.5 rad outside the North hemisphere becomes 0.5 − π ≈ −2.64 here,
            // which is then passed through Positive() before its raw value is returned.
            Angle angle1 = (Angle)(angle - Math.PI);
            angle1 = angle1.Positive();    

            return angle1.Raw;
        }
    }
}
