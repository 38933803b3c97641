/*
 * Corrects raw angle, time and distance values. Angles in radians are wrapped into [0, 2π), a time
 * value split into two 32-bit halves becomes a UTC DateTime, and ppm becomes a scale factor. The
 * two public reduce methods take a measured distance and vertical angle by ref and overwrite both
 * with corrected values. Each one mirrors angles above π into [0, π], applies fixed polynomial
 * coefficients, mirrors back and wraps the angle through reduceHorizCirclePrism. The helpers hold
 * no state, so they can be called in any order.
 */
using System;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonTypes;

namespace TorvaDor.Driver.SXSeries
{
    static class Helper
    {
        #region Radian Angle
        const double FULL_CIRCLE = 2 * System.Math.PI;

        /// <summary>
        /// The angle will be permited in range [0..2*PI[
        /// </summary>
        /// <param name="angle">The input angle</param>
        public static double CorrectedRadianAngle(double angle)
        {
            // C# % keeps the sign of the dividend, so a negative input leaves a negative remainder
            // and the loop adds full circles; for example -1 becomes -1 + 2π ≈ 5.283.
            var correctAngle = angle % FULL_CIRCLE;

            while (correctAngle < 0)
            {
                correctAngle += FULL_CIRCLE;
            }

            return correctAngle;
        }
        #endregion

        public static bool SyncTimeToUtcDateTime(TSyncTime syncTime, TimeSpan offset, out DateTime dateTime)
        {
            try
            {
                // High and Low are cast through uint so a set top bit is not sign-extended, then
                // joined as the upper and lower 32 bits of a Windows file time (100 ns ticks since
                // 1601 UTC); the offset is then subtracted from that UTC time.
                dateTime = DateTime.FromFileTimeUtc(((long)(uint)syncTime.High << 32) | (uint)syncTime.Low) - offset;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Both an out-of-range file time and a subtraction falling outside DateTime's
                // range end here, reported as false with MinValue.
                dateTime = DateTime.MinValue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Convert a scale for radial error [ppm] into
        /// a scale for distant error [/1]
        /// </summary>
        /// <param name="ppm">The value as ppm</param>
        public static double PPM2Scale(double ppm)
        {
            // For example 20 ppm gives 1.00002 and 0 ppm gives 1.
            return ppm / 1e6 + 1;
        }

        #region Cardan-Function
        static void reduceHorizCirclePrism(ref double value)
        {
            double base_var_364 = FULL_CIRCLE;
            int nr_counter = 0;

            // Each loop adds or removes at most 20 full circles, so values further out of range
            // stay partly unwrapped.
            while (value >= base_var_364 && nr_counter < 20)
            {
                value -= base_var_364;
                nr_counter++;
            }

            nr_counter = 0;
            if (nr_counter == 0)
            {
                while (value < 0 && nr_counter < 20)
                {
                    value += base_var_364;
                    nr_counter++;
                }
            }

            // A value within 1e-15 of 2π is snapped to zero so the result stays below a full
            // circle.
            if (System.Math.Abs(value - base_var_364) < 1E-015)
            {
                value = 0;
            }
        }

        static double cvt2Hz(double z, double n)
        {
            double base_var_367 = 0;
            // Both components zero returns 0, the same value a point on the positive n axis gives,
            // so callers cannot tell the two cases apart.
            if (z == 0.0 && n == 0.0)
            {
                return 0;
            }

            base_var_367 = System.Math.Atan2(z, n);
            if (base_var_367 < 0.0)
            {
                // 4·asin(1) equals 2π, so a negative Atan2 result is moved into [0, 2π).
                base_var_367 = 4 * System.Math.Asin(1) + base_var_367;
            }

            return base_var_367;
        }
        #endregion

        public static void reduce_PrismTOTAL_SSeries360Prism(ref double dEDMDistance, ref double dVertCircle)
        {
            if (dEDMDistance <= 0)
            {
                return;
            }

            // Written as a negation so a NaN angle also returns early; both early returns leave
            // the inputs unchanged.
            if (!(dVertCircle > 0))
            {
                return;
            }

            double base_var_263;
            // Angles above π are mirrored into [0, π] so the coefficients act on one half; the
            // same mirror is undone after correction.
            if (dVertCircle > System.Math.PI)
            {
                base_var_263 = FULL_CIRCLE - dVertCircle;
            }
            else
            {
                base_var_263 = dVertCircle;
            }

            // Splits the distance into sin and cos components of the angle; the quadratic and
            // linear terms below are offsets subtracted from each before the angle and distance
            // are rebuilt.
            double base_var_315 = dEDMDistance * System.Math.Sin(base_var_263);
            double base_var_316 = dEDMDistance * System.Math.Cos(base_var_263);
            double base_var_286 = -0.00544364081387558 * base_var_263 * base_var_263 + 0.0171017019896531 * base_var_263 - 0.013424821050095;
            double base_var_302 = -0.0182449143622567 * base_var_263 + 0.0286590444629203;
            double base_var_322 = base_var_315 - base_var_286;
            double base_var_323 = base_var_316 - base_var_302;
            // Atan2(cos part, sin part) measures from the sin axis, so π/2 minus it gives the
            // angle back in the vertical-angle form used above.
            double base_var_270 = cvt2Hz(base_var_323, base_var_322);

            // When the result is zero the angle is left as given, yet the distance below is still
            // recomputed from the corrected components.
            if (base_var_270 != 0)
            {
                base_var_263 = System.Math.PI / 2 - base_var_270;
                if (dVertCircle > System.Math.PI)
                {
                    dVertCircle = FULL_CIRCLE - base_var_263;
                }
                else
                {
                    dVertCircle = base_var_263;
                }

                reduceHorizCirclePrism(ref dVertCircle);
            }

            dEDMDistance = System.Math.Sqrt(base_var_322 * base_var_322 + base_var_323 * base_var_323);
        }

        public static void reduce_PrismTOTAL_BrimetoMultiTrackTarget(ref double dEDMDistance, ref double dVertCircle, bool bMeasureActive)
        {
            if (dEDMDistance <= 0)
            {
                return;
            }

            if (!(dVertCircle > 0))
            {
                return;
            }

            const double distanceDepRedCoeff_2665 = -0.0154818768605492;
            const double distanceDepRedCoeff_2669 = 0.0486568492020542;
            const double distanceIndepRedCoeff_2666 = 0.022;
            const double distanceIndepRedCoeff_270 = 0.038228;

            const double distanceDepRedCoeff_2667 = -0.0120774850901667;
            const double distanceDepRedCoeff_2671 = 0.0379298060376605;
            const double distanceIndepRedCoeff_2668 = 0.015;
            const double distanceIndepRedCoeff_275 = 0.029799;

            double base_var_263;
            if (dVertCircle > System.Math.PI)
            {
                base_var_263 = FULL_CIRCLE - dVertCircle;
            }
            else
            {
                base_var_263 = dVertCircle;
            }

            double quadraticCoeff;
            double linearCoeff;
            double offsetCoeff;
            double verticalCoeff;

            // bMeasureActive only picks which of the two coefficient sets is used; the formula
            // stays the same.
            if (bMeasureActive == false)
            {
                quadraticCoeff = distanceDepRedCoeff_2665;
                linearCoeff = distanceDepRedCoeff_2669;
                offsetCoeff = distanceIndepRedCoeff_270;
                verticalCoeff = distanceIndepRedCoeff_2666;
            }
            else
            {
                quadraticCoeff = distanceDepRedCoeff_2667;
                linearCoeff = distanceDepRedCoeff_2671;
                offsetCoeff = distanceIndepRedCoeff_275;
                verticalCoeff = distanceIndepRedCoeff_2668;
            }

            // The angle shift shrinks as distance grows, and it is applied first so the distance
            // polynomial uses the shifted angle.
            base_var_263 += verticalCoeff * System.Math.Cos(base_var_263) / dEDMDistance;
            double dPrismDistRed = quadraticCoeff * base_var_263 * base_var_263 + linearCoeff * base_var_263 - offsetCoeff;
            dEDMDistance = dEDMDistance + dPrismDistRed;

            if (dVertCircle > System.Math.PI)
            {
                dVertCircle = FULL_CIRCLE - base_var_263;
            }
            else
            {
                dVertCircle = base_var_263;
            }

            reduceHorizCirclePrism(ref dVertCircle);
        }
    }
}
