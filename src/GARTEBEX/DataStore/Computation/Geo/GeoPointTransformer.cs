/*
 * Converts between a zone-based transverse Mercator plane (x northward, y eastward from a zone
 * origin) and ellipsoidal latitude and longitude in radians, and from latitude, longitude and
 * height to Earth-centred X, Y, Z. Both public plane conversions go through calc_xy_change_bl,
 * which checks the zone number, looks up the zone origin in B0 and L0, and chains the private
 * series helpers. The third flattening n drives the a and b coefficients, the b coefficients give
 * meridian arc lengths, and the curvature radii M and N feed the latitude, longitude, convergence
 * and scale series. All shared state is constant.
 */
using System;

namespace GARTEBEX.DataStore.Computation.Geo
{
    public static class GeoPointTransformer
    {
        private const double EXAMINATION_PI = 3.141592653589793;
        /// <summary>
        /// Multiplying arc seconds by this gives radians (π/648000), which is why B0 and L0 are
        /// stored in seconds.
        /// </summary>
        private const double EXAMINATION_RHO = 0.00000484813681109536;
        // | 秒をラジアンに変換
        private const double EXAMINATION_M0 = 0.9999;
        // | 原点の縮尺係数
        private const double EXAMINATION_A = 6378137;
        // | 赤道半径
        private const double EXAMINATION_F = 298.257222101;
        // | 扁平率の分母
        private readonly static double[] B0 = new double[] { 0, 33 * 3600 + 00 * 60 + 00, 33 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 33 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 36 * 3600 + 00 * 60 + 00, 40 * 3600 + 00 * 60 + 00, 44 * 3600 + 00 * 60 + 00, 44 * 3600 + 00 * 60 + 00, 44 * 3600 + 00 * 60 + 00, 26 * 3600 + 00 * 60 + 00, 26 * 3600 + 00 * 60 + 00, 26 * 3600 + 00 * 60 + 00, 26 * 3600 + 00 * 60 + 00, 20 * 3600 + 00 * 60 + 00, 26 * 3600 + 00 * 60 + 00 };
        // | 原点の緯度
        private readonly static double[] L0 = new double[] { 0, 129 * 3600 + 30 * 60 + 00, 131 * 3600 + 00 * 60 + 00, 132 * 3600 + 10 * 60 + 00, 133 * 3600 + 30 * 60 + 00, 134 * 3600 + 20 * 60 + 00, 136 * 3600 + 00 * 60 + 00, 137 * 3600 + 10 * 60 + 00, 138 * 3600 + 30 * 60 + 00, 139 * 3600 + 50 * 60 + 00, 140 * 3600 + 50 * 60 + 00, 140 * 3600 + 15 * 60 + 00, 142 * 3600 + 15 * 60 + 00, 144 * 3600 + 15 * 60 + 00, 142 * 3600 + 00 * 60 + 00, 127 * 3600 + 30 * 60 + 00, 124 * 3600 + 00 * 60 + 00, 131 * 3600 + 00 * 60 + 00, 136 * 3600 + 00 * 60 + 00, 154 * 3600 + 00 * 60 + 00 };

        /// <summary>
        /// Third flattening n = 1/(2F−1), equal to f/(2−f) with f = 1/F; for F = 298.257222101 this
        /// is about 0.0016792, and every series below is a power series in it up to n⁵.
        /// </summary>
        private static double calc_base_n()
        {
            return 1.0 / (2 * EXAMINATION_F - 1);
        }

        /// <summary>
        /// Quarter meridian, the arc length from equator to pole; the plane-to-geographic path
        /// divides by it to turn an arc length into a rectifying angle.
        /// </summary>
        private static double calc_base_Sp(double n)
        {
            return (EXAMINATION_PI / 2.0) * (EXAMINATION_A / (1.0 + n)) * (1.0 + Math.Pow(n, 2) / 4.0 + Math.Pow(n, 4) / 64.0);
        }

        /// <summary>
        /// Coefficients of the inverse series that calc_closs_phai uses to map a rectifying angle
        /// back to a footpoint latitude, truncated after n⁵.
        /// </summary>
        private static void calc_base_a(double n, out double a2, out double a4, out double a6, out double a8, out double a10)
        {
            a2 = (1.5 * n) - (0.84375 * Math.Pow(n, 3)) + (0.525390625 * Math.Pow(n, 5));
            a4 = (1.3125 * Math.Pow(n, 2)) - (1.71875 * Math.Pow(n, 4));
            a6 = (1.5729166666666667 * Math.Pow(n, 3)) - (3.2578125 * Math.Pow(n, 5));
            a8 = 2.142578125 * Math.Pow(n, 4);
            a10 = 3.129296875 * Math.Pow(n, 5);
        }

        /// <summary>
        /// Coefficients of the forward meridian-arc series in calc_curve_fromredline; b0 is the
        /// same factor as in calc_base_Sp, so the arc at π/2, where every even sine term vanishes,
        /// equals the quarter meridian.
        /// </summary>
        private static void calc_base_b(double n, out double b0, out double b2, out double b4, out double b6, out double b8, out double b10)
        {
            b0 = 1.0 + Math.Pow(n, 2) / 4.0 + Math.Pow(n, 4) / 64.0;
            b2 = -(3.0 / 2.0) * (n - Math.Pow(n, 3) / 8.0 - Math.Pow(n, 5) / 64.0);
            b4 = (15.0 / 16.0) * (Math.Pow(n, 2) - Math.Pow(n, 4) / 4.0);
            b6 = -(35.0 / 48.0) * (Math.Pow(n, 3) - 0 * Math.Pow(n, 5));
            b8 = (315.0 / 512.0) * Math.Pow(n, 4);
            b10 = -(693.0 / 1280.0) * Math.Pow(n, 5);
        }

        /// <summary>
        /// Footpoint latitude in radians: θ plus sine harmonics of 2θ to 10θ weighted by a2 to a10,
        /// giving the latitude whose meridian arc equals the input arc.
        /// </summary>
        private static double calc_closs_phai(double a2, double a4, double a6, double a8, double a10, double radTheta)
        {
            return (radTheta) + (a2 * Math.Sin(2 * (radTheta))) + (a4 * Math.Sin(4 * (radTheta))) + (a6 * Math.Sin(6 * (radTheta))) + (a8 * Math.Sin(8 * (radTheta))) + (a10 * Math.Sin(10 * (radTheta)));
        }

        /// <summary>
        /// Removes the origin scale factor: a plane distance of 1000 becomes 1000/0.9999 ≈ 1000.1
        /// on the ellipsoid; applied to both x and y before the series.
        /// </summary>
        private static double calc_virtual_curve(double flat_len)
        {
            return (flat_len) / EXAMINATION_M0;
        }

        /// <summary>
        /// Second eccentricity e′ = √(2F−1)/(F−1), derived from f = 1/F; the caller squares it.
        /// </summary>
        private static double calc_second_eccentricity()
        {
            return Math.Sqrt(2 * EXAMINATION_F - 1) / (EXAMINATION_F - 1);
        }

        /// <summary>
        /// Latitude from footpoint latitude φ1 by a series in the unscaled easting up to its sixth
        /// power, using tan φ1, the radii M (m1) and N (n1), and η² = e′²cos²φ1.
        /// </summary>
        private static double calc_ido(double radPhai1, double m1, double n1, double curve_y, double eta_square)
        {
            var tanPhai1 = Math.Tan(radPhai1);
            var tanPhai1_square = Math.Pow(tanPhai1, 2);
            var curve_square = Math.Pow(curve_y, 2);
            return radPhai1 - ((tanPhai1 / (2.0 * m1 * n1)) * curve_square) + ((tanPhai1 / (24.0 * m1 * Math.Pow(n1, 3))) * (5 + 3 * tanPhai1_square + eta_square - 9 * eta_square * tanPhai1_square - 4 * Math.Pow(eta_square, 2)) * Math.Pow(curve_square, 2)) - ((tanPhai1 / (720.0 * m1 * Math.Pow(n1, 5))) * (61 + 90 * tanPhai1_square + 45 * Math.Pow(tanPhai1_square, 2)) * Math.Pow(curve_square, 3));
        }

        /// <summary>
        /// Longitude as the origin longitude plus odd powers of the unscaled easting up to the
        /// fifth, each divided by N·cos φ1; as cos φ1 nears zero toward the poles these terms grow
        /// without bound.
        /// </summary>
        private static double calc_keido(double radLambda0, double radPhai1, double n1, double curve_y, double eta_square)
        {
            var cosPhai1 = Math.Cos(radPhai1);
            var tanPhai1_square = Math.Pow(Math.Tan(radPhai1), 2);
            return (radLambda0) + (1.0 / (n1 * cosPhai1) * curve_y) - ((1.0 + 2.0 * tanPhai1_square + eta_square) / (6.0 * Math.Pow(n1, 3) * cosPhai1) * Math.Pow(curve_y, 3)) + ((5.0 + 28.0 * tanPhai1_square + 24.0 * Math.Pow(tanPhai1_square, 2)) / (120.0 * Math.Pow(n1, 5) * cosPhai1) * Math.Pow(curve_y, 5));
        }

        /// <summary>
        /// Meridian convergence from plane coordinates; the leading minus negates the whole series,
        /// so a positive y north of the equator gives a negative angle.
        /// </summary>
        private static double calc_north_byxy(double radPhai1, double n1, double curve_y, double eta_square)
        {
            var tanPhai1 = Math.Tan(radPhai1);
            var tanPhai1_square = Math.Pow(tanPhai1, 2);
            var north1 = -(((tanPhai1 / n1) * curve_y) - ((tanPhai1 / (3.0 * Math.Pow(n1, 3))) * (1.0 + tanPhai1_square - eta_square) * Math.Pow(curve_y, 3)) + ((tanPhai1 / (15.0 * Math.Pow(n1, 5))) * (1.0 + tanPhai1_square) * (2 + 3 * tanPhai1_square) * Math.Pow(curve_y, 5)));
            return north1;
        }

        /// <summary>
        /// Point scale factor m0·(1 + y²/(2MN·m0²) + y⁴/(24M²N²·m0⁴)); at y = 0 it is exactly
        /// 0.9999 and it rises with distance east or west of the central meridian.
        /// </summary>
        private static double calc_syuku(double y, double m1, double n1)
        {
            var syuku = EXAMINATION_M0 * (1 + Math.Pow(y, 2) / (2 * m1 * n1 * (Math.Pow(EXAMINATION_M0, 2))) + Math.Pow(y, 4) / (24 * Math.Pow(m1, 2) * Math.Pow(n1, 2) * (Math.Pow(EXAMINATION_M0, 4))));
            return syuku;
        }

        /// <summary>
        /// Meridian arc length from the equator to latitude radPhi0; with the origin latitude it
        /// gives S0, with a point's latitude it gives S.
        /// </summary>
        private static double calc_curve_fromredline(double n, double b0, double b2, double b4, double b6, double b8, double b10, double radPhi0)
        {
            return (EXAMINATION_A / (1.0 + n)) * ((b0 * (radPhi0)) + (b2 * Math.Sin(2 * (radPhi0))) + (b4 * Math.Sin(4 * (radPhi0))) + (b6 * Math.Sin(6 * (radPhi0))) + (b8 * Math.Sin(8 * (radPhi0))) + (b10 * Math.Sin(10 * (radPhi0))));
        }

        /// <summary>
        /// Northing: S − S0 plus even powers of Δλ up to the sixth, all scaled by m0; at Δλ = 0
        /// this is m0·(S − S0), so the zone origin maps to 0.
        /// </summary>
        private static double calc_x(double s, double s0, double sinPhai, double cosPhai, double tanPhai_square, double delta_Lambda, double eta_square, double n)
        {
            return ((s - s0 + ((n * sinPhai * cosPhai) * Math.Pow(delta_Lambda, 2) / 2) + (n * sinPhai * Math.Pow(cosPhai, 3) * (5.0 - tanPhai_square + 9.0 * eta_square + 4.0 * Math.Pow(eta_square, 2)) * Math.Pow(delta_Lambda, 4) / 24.0) + (n * sinPhai * Math.Pow(cosPhai, 5) * (61.0 - 58.0 * tanPhai_square + Math.Pow(tanPhai_square, 2)) * Math.Pow(delta_Lambda, 6) / 720.0))) * EXAMINATION_M0;
        }

        /// <summary>
        /// Easting: odd powers of Δλ up to the fifth times N·cos φ, scaled by m0; Δλ = 0 gives y =
        /// 0 on the central meridian.
        /// </summary>
        private static double calc_y(double cosPhai, double tanPhai_square, double delta_Lambda, double eta_square, double n)
        {
            return ((n * cosPhai * delta_Lambda + (n * Math.Pow(cosPhai, 3) * (1 - tanPhai_square + eta_square) * Math.Pow(delta_Lambda, 3) / 6.0) + (n * Math.Pow(cosPhai, 5) * (5 - 18.0 * tanPhai_square + Math.Pow(tanPhai_square, 2)) * Math.Pow(delta_Lambda, 5) / 120.0))) * EXAMINATION_M0;
        }

        /// <summary>
        /// Meridian convergence from latitude and Δλ, negated like calc_north_byxy; unlike the
        /// plane-side series it needs no curvature radius.
        /// </summary>
        private static double calc_north_bybl(double sinPhai, double cosPhai, double tanPhai_square, double delta_Lambda, double eta_square)
        {
            return -(sinPhai * delta_Lambda + (sinPhai * Math.Pow(cosPhai, 2) * (1 + (3.0 * eta_square) - (2.0 * Math.Pow(eta_square, 2))) * Math.Pow(delta_Lambda, 3) / 3.0) + (sinPhai * Math.Pow(cosPhai, 4) * (2 - tanPhai_square) * Math.Pow(delta_Lambda, 5) / 15.0));
        }

        /// <summary>
        /// xytobl true reads x and y and writes radIdo and radKeido; false does the reverse.
        /// radNorth and syuku are computed only when passed in non-null, and their incoming values
        /// are otherwise ignored. Returns false, leaving every ref unchanged, when z_kei is outside
        /// 1 to 19.
        /// </summary>
        private static bool calc_xy_change_bl(int z_kei, ref double x, ref double y, ref double radIdo, ref double radKeido, ref double? radNorth, ref double? syuku, bool xytobl)
        {
            double s = 0;
            double curve_y = 0;

            // B0 and L0 have 20 entries with index 0 unused, so only zones 1 to 19 index a real
            // origin.
            if ((z_kei < 1) || (19 < z_kei))
            {
                return false;
            }

            // Zone 1 example: B0 = 33·3600 = 118800 s gives about 0.575959 rad, and L0 = 129·3600
            // + 30·60 = 466200 s gives about 2.260201 rad.
            var radBase_phai = B0[z_kei] * EXAMINATION_RHO;
            var radBase_lambda = L0[z_kei] * EXAMINATION_RHO;
            var base_n = calc_base_n();
            calc_base_b(base_n, out var base_b0, out var base_b2, out var base_b4, out var base_b6, out var base_b8, out var base_b10);
            // S0, the arc from the equator to the origin latitude, is the offset between northing
            // and arc length in both directions.
            var base_s0 = calc_curve_fromredline(base_n, base_b0, base_b2, base_b4, base_b6, base_b8, base_b10, radBase_phai);

            double y2;

            if (xytobl == true)
            {
                // Arc length of the footpoint: origin arc plus the unscaled northing.
                y2 = base_s0 + calc_virtual_curve(x);
                var base_sp = calc_base_Sp(base_n);
                // Rectifying angle as the arc's fraction of the quarter meridian times π/2, so y2
                // equal to base_sp gives θ = π/2.
                var radTheta = (EXAMINATION_PI * y2) / (2 * base_sp);
                calc_base_a(base_n, out var base_a2, out var base_a4, out var base_a6, out var base_a8, out var base_a10);
                s = calc_closs_phai(base_a2, base_a4, base_a6, base_a8, base_a10, radTheta);
                curve_y = calc_virtual_curve(y);
            }
            // η² is evaluated at the footpoint latitude s for plane input and at the given
            // latitude otherwise, so the radii below belong to the latitude each series expands
            // about.
            var eta2 = Math.Pow(calc_second_eccentricity(), 2);
            var eta_square = eta2 * Math.Pow(Math.Cos(xytobl ? s : radIdo), 2);
            // r = a·√(1+e′²) is the polar radius of curvature; dividing by √(1+η²) gives N and by
            // (1+η²)^(3/2) gives M.
            var r = EXAMINATION_A * Math.Sqrt(1 + eta2);
            var n1 = r / Math.Sqrt(1 + eta_square);
            var m1 = r / Math.Sqrt(Math.Pow(1 + eta_square, 3));

            if (xytobl == true)
            {
                radIdo = calc_ido(s, m1, n1, curve_y, eta_square);
                radKeido = calc_keido(radBase_lambda, s, n1, curve_y, eta_square);
                if (radNorth != null)
                {
                    radNorth = calc_north_byxy(s, n1, curve_y, eta_square);
                }

                if (syuku != null)
                {
                    syuku = calc_syuku(y, m1, n1);
                }
            }
            else
            {
                double s2;
                var s_sin = Math.Sin(radIdo);
                var s_cos = Math.Cos(radIdo);
                var tan_square = Math.Pow(Math.Tan(radIdo), 2);
                var delta_Lambda = radKeido - radBase_lambda;
                s2 = calc_curve_fromredline(base_n, base_b0, base_b2, base_b4, base_b6, base_b8, base_b10, radIdo);
                x = calc_x(s2, base_s0, s_sin, s_cos, tan_square, delta_Lambda, eta_square, n1);
                y = calc_y(s_cos, tan_square, delta_Lambda, eta_square, n1);
                if (radNorth != null)
                {
                    radNorth = calc_north_bybl(s_sin, s_cos, tan_square, delta_Lambda, eta_square);
                }

                // This runs after y was computed above, so the scale factor uses the new easting
                // rather than the 0 the wrapper passed in.
                if (syuku != null)
                {
                    syuku = calc_syuku(y, m1, n1);
                }
            }
            return true;
        }

        /// <summary>
        /// x and y are copied into the engine's ref parameters from local values, so nothing is
        /// written back to the caller; on an invalid zone both angles stay 0 and false is returned.
        /// </summary>
        public static bool Examination_XYtoBL(int z_kei, double x, double y, out double radIdo, out double radKeido, ref double? radNorth, ref double? syuku)
        {
            radIdo = 0;
            radKeido = 0;
            return calc_xy_change_bl(z_kei, ref x, ref y, ref radIdo, ref radKeido, ref radNorth, ref syuku, true);
        }

        /// <summary>
        /// Reverse of Examination_XYtoBL for the same zone; x and y stay 0 when false is returned.
        /// </summary>
        public static bool Examination_BLtoXY(int z_kei, double radIdo, double radKeido, out double x, out double y, ref double? radNorth, ref double? syuku)
        {
            x = 0;
            y = 0;
            return calc_xy_change_bl(z_kei, ref x, ref y, ref radIdo, ref radKeido, ref radNorth, ref syuku, false);
        }

        /// <summary>
        /// Geodetic latitude and longitude in radians plus height ellip to Earth-centred X, Y, Z in
        /// the units of EXAMINATION_A; no zone is involved and it returns true for every input.
        /// </summary>
        public static bool Examination_BLtoXYZ(double radIdo, double radKeido, double ellip, out double x, out double y, out double z)
        {
            var a = EXAMINATION_A;
            var f = 1 / EXAMINATION_F;
            // e here is the first eccentricity squared, f(2−f), and n is the prime vertical radius
            // at radIdo.
            var e = f * (2 - f);
            var n = a / Math.Sqrt(1 - e * Math.Sin(radIdo) * Math.Sin(radIdo));
            x = (n + ellip) * Math.Cos(radIdo) * Math.Cos(radKeido);
            y = (n + ellip) * Math.Cos(radIdo) * Math.Sin(radKeido);
            // Z scales N by (1−e²) because the ellipsoid's polar axis is shorter than its
            // equatorial one.
            z = ((n * (1 - e)) + ellip) * Math.Sin(radIdo);
            return true;
        }
    }
}
