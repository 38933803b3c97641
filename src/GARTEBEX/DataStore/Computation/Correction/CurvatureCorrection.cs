/*
 * Corrects horizontal and vertical distances for Earth curvature and refraction, using the shared
 * Earth radius and a refraction coefficient captured when the instance is built. The parameterless
 * constructor copies the static RefractionCoefficient, so a later change to that static only
 * reaches instances built afterwards. Both methods set a NaN output and return false when any
 * input or the coefficient is NaN.
 */
using System;
using static System.Math;
using static GARTEBEX.DataStore.Computation.Correction.CorrectionConstant;

namespace GARTEBEX.DataStore.Computation.Correction
{
    public class CurvatureCorrection : ITSCorrection
    {
        /// <summary>
        /// Starts as NaN, so default-built corrections return false until a value is assigned here.
        /// </summary>
        public static double RefractionCoefficient { get; set; } = double.NaN;

        public static bool Enabled { get; set; } = true;

        public double Coefficient { get; }

        internal CurvatureCorrection() : this(RefractionCoefficient) { }

        internal CurvatureCorrection(double coefficient)
        {
            Coefficient = coefficient;
        }

        public bool ApplyToHorizontalDistance(Model.Raw.Distance slopeDistance, Model.Raw.Angle verticalAngle,
            Model.Raw.Distance horizontalDistanceRaw, out Model.Raw.Distance horizontalDistance)
        {
            horizontalDistance = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(slopeDistance)
                || Model.Raw.Angle.IsNaN(verticalAngle)
                || Model.Raw.Distance.IsNaN(horizontalDistanceRaw)
                || double.IsNaN(Coefficient))
                return false;

            var ds = slopeDistance.Raw;
            var z = verticalAngle.Raw;
            var h = horizontalDistanceRaw.Raw;

            var ds2 = ds * ds;
            // Math.Sin takes radians, so the raw angle is used as radians. Example: slope 1000,
            // sin 2z = 1, coefficient 0.14 subtracts 1e6 / 1.274e7 × 0.93 ≈ 0.073.
            var sin2z = Sin(2 * z);
            h -= ds2 * sin2z / (Re * 2) * (1 - Coefficient / 2);

            horizontalDistance = (Model.Raw.Distance)h;

            return true;
        }

        public bool ApplyToVerticalDistance(Model.Raw.Distance slopeDistance, Model.Raw.Angle verticalAngle,
            Model.Raw.Distance verticalDistanceRaw, out Model.Raw.Distance verticalDistance)
        {
            verticalDistance = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(slopeDistance)
                || Model.Raw.Angle.IsNaN(verticalAngle)
                || Model.Raw.Distance.IsNaN(verticalDistanceRaw)
                || double.IsNaN(Coefficient))
                return false;

            var v = verticalDistanceRaw.Raw;
            // The horizontal distance comes from slope and angle, not from a corrected value; e.g.
            // h = 1000, coefficient 0.14 adds 1e6 / 1.274e7 × 0.86 ≈ 0.068.
            var h = slopeDistance.CalcHorizontalDistance(verticalAngle).Raw;

            var h2 = h * h;
            v += h2 / (Re * 2) * (1 - Coefficient);

            verticalDistance = (Model.Raw.Distance)v;
            
            return true;
        }
    }
}
