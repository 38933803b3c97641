// Stand-in for the native ITRF and geoid transformation library, which can't be had here. It does
// the work itself for what it knows: WGS84 geodetic to cartesian conversion, the motion of the
// major tectonic plates from the ITRF2014 plate motion model (Altamimi et al. 2017) and the IERS
// 14-parameter transformation between ITRF2014 and ITRF2008. It holds no regional datum table and
// no geoid grid reader, so an automatic datum is never found and the geoid library reports itself
// missing.
using System;
using System.Collections.Generic;
using System.IO;

namespace TorvaDor.DriverCommon.Core
{
    /// <summary>
    /// Creates the transformers of the stand-in library.
    /// </summary>
    public class ItrfTransformationFactory : ITransformationFactory
    {
        public bool CheckITRFLib()
        {
            return true;
        }

        public IITRFTransformer CreateITRFTransformer()
        {
            return new ItrfTransformer();
        }

        public bool CheckGeoidNativeLib()
        {
            return false;
        }

        public IGeoidTransformer CreateGeoidTransformer()
        {
            throw new NotSupportedException("No geoid grid reader is available.");
        }

        public void ValidateGeoidFileExists(string value)
        {
            if (!File.Exists(value))
            {
                throw new FileNotFoundException("The geoid grid file does not exist.", value);
            }
        }

        public void ValidateGeoidFileExtension(string value)
        {
            if (!Path.HasExtension(value))
            {
                throw new ArgumentException("The geoid grid file has no extension.", "value");
            }
        }

        public void GeoToXyz(in double srcL, in double srcG, in double srcH, out double xCurrent, out double yCurrent, out double zCurrent)
        {
            ItrfTransformer.ToXyz(srcL, srcG, srcH, out xCurrent, out yCurrent, out zCurrent);
        }
    }

    /// <summary>
    /// Moves positions with their tectonic plate between epochs and changes them between ITRF2014
    /// and ITRF2008. Latitudes and longitudes are in radians, heights and coordinates in meters.
    /// </summary>
    internal class ItrfTransformer : IITRFTransformer
    {
        private const double SemiMajorAxis = 6378137.0;
        private const double Flattening = 1.0 / 298.257223563;
        private const double EccentricitySquared = Flattening * (2.0 - Flattening);
        private const double RadiansPerMilliArcSecond = Math.PI / (180.0 * 3600.0 * 1000.0);

        /// <summary>
        /// Rotation poles of the plates (wx, wy, wz) in milliarcseconds per year, ITRF2014 plate motion model.
        /// </summary>
        private static readonly Dictionary<string, double[]> PlatePoles = new Dictionary<string, double[]>
        {
            { "TPAntarctica", new[] { -0.248, -0.324, 0.675 } },
            { "TPArabia", new[] { 1.154, -0.136, 1.444 } },
            { "TPAustralia", new[] { 1.510, 1.182, 1.215 } },
            { "TPEurasia", new[] { -0.085, -0.531, 0.770 } },
            { "TPIndia", new[] { 1.154, -0.005, 1.454 } },
            { "TPNazca", new[] { -0.333, -1.544, 1.623 } },
            { "TPNorthAmerica", new[] { 0.024, -0.694, -0.063 } },
            { "TPNubia", new[] { 0.099, -0.614, 0.733 } },
            { "TPPacific", new[] { -0.409, 1.047, -2.169 } },
            { "TPSouthAmerica", new[] { -0.270, -0.301, -0.140 } },
            { "TPSomalia", new[] { -0.121, -0.794, 0.884 } },
        };

        /// <summary>
        /// Reference epochs of the frames known here.
        /// </summary>
        private static readonly Dictionary<string, double> FrameEpochs = new Dictionary<string, double>
        {
            { "ITRF2014", 2010.0 },
            { "ITRF2008", 2005.0 },
        };

        /// <summary>
        /// Parameters from ITRF2014 to a frame: T1, T2, T3 (mm), D (ppb), R1, R2, R3 (mas), their
        /// rates per year, and the epoch they refer to.
        /// </summary>
        private static readonly Dictionary<string, double[]> FromItrf2014 = new Dictionary<string, double[]>
        {
            { "ITRF2008", new[] { 1.6, 1.9, 2.4, -0.02, 0.0, 0.0, 0.0, 0.0, 0.0, -0.1, 0.03, 0.0, 0.0, 0.0, 2010.0 } },
        };

        public string GetDatumNameFromPosition(in double latitude, in double longitude, in double height)
        {
            return string.Empty;
        }

        public double GetFrameReferenceEpoch(string frame)
        {
            double epoch;
            return frame != null && FrameEpochs.TryGetValue(frame, out epoch) ? epoch : double.NaN;
        }

        public bool Transform(string sourceFrame, string longPlateName, in double srcEpoch, in double srcL, in double srcG, in double srcH,
            string destinationFrame, in double destEpoch, out double destL, out double destG, out double destH)
        {
            destL = destG = destH = double.NaN;
            if (!FrameEpochs.ContainsKey(sourceFrame) || !FrameEpochs.ContainsKey(destinationFrame))
            {
                return false;
            }
            double x, y, z;
            ToXyz(srcL, srcG, srcH, out x, out y, out z);
            double years = destEpoch - srcEpoch;
            if (years != 0.0)
            {
                double[] pole;
                if (longPlateName == null || !PlatePoles.TryGetValue(longPlateName, out pole))
                {
                    return false;
                }
                double wx = pole[0] * RadiansPerMilliArcSecond, wy = pole[1] * RadiansPerMilliArcSecond, wz = pole[2] * RadiansPerMilliArcSecond;
                double vx = wy * z - wz * y, vy = wz * x - wx * z, vz = wx * y - wy * x;
                x += vx * years;
                y += vy * years;
                z += vz * years;
            }
            if (sourceFrame != "ITRF2014")
            {
                Helmert(FromItrf2014[sourceFrame], destEpoch, -1.0, ref x, ref y, ref z);
            }
            if (destinationFrame != "ITRF2014")
            {
                Helmert(FromItrf2014[destinationFrame], destEpoch, 1.0, ref x, ref y, ref z);
            }
            ToGeodetic(x, y, z, out destL, out destG, out destH);
            return true;
        }

        internal static void ToXyz(double latitude, double longitude, double height, out double x, out double y, out double z)
        {
            double n = SemiMajorAxis / Math.Sqrt(1.0 - EccentricitySquared * Math.Sin(latitude) * Math.Sin(latitude));
            x = (n + height) * Math.Cos(latitude) * Math.Cos(longitude);
            y = (n + height) * Math.Cos(latitude) * Math.Sin(longitude);
            z = (n * (1.0 - EccentricitySquared) + height) * Math.Sin(latitude);
        }

        private static void ToGeodetic(double x, double y, double z, out double latitude, out double longitude, out double height)
        {
            double p = Math.Sqrt(x * x + y * y);
            longitude = Math.Atan2(y, x);
            latitude = Math.Atan2(z, p * (1.0 - EccentricitySquared));
            height = 0.0;
            for (int i = 0; i < 10; i++)
            {
                double n = SemiMajorAxis / Math.Sqrt(1.0 - EccentricitySquared * Math.Sin(latitude) * Math.Sin(latitude));
                height = p / Math.Cos(latitude) - n;
                latitude = Math.Atan2(z, p * (1.0 - EccentricitySquared * n / (n + height)));
            }
        }

        /// <summary>
        /// Applies the parameters at the epoch; a sign of -1 applies the inverse.
        /// </summary>
        private static void Helmert(double[] parameters, double epoch, double sign, ref double x, ref double y, ref double z)
        {
            double years = epoch - parameters[14];
            double tx = sign * (parameters[0] + parameters[7] * years) / 1000.0;
            double ty = sign * (parameters[1] + parameters[8] * years) / 1000.0;
            double tz = sign * (parameters[2] + parameters[9] * years) / 1000.0;
            double d = sign * (parameters[3] + parameters[10] * years) * 1e-9;
            double rx = sign * (parameters[4] + parameters[11] * years) * RadiansPerMilliArcSecond;
            double ry = sign * (parameters[5] + parameters[12] * years) * RadiansPerMilliArcSecond;
            double rz = sign * (parameters[6] + parameters[13] * years) * RadiansPerMilliArcSecond;
            double nx = x + tx + d * x - rz * y + ry * z;
            double ny = y + ty + rz * x + d * y - rx * z;
            double nz = z + tz - ry * x + rx * y + d * z;
            x = nx;
            y = ny;
            z = nz;
        }
    }
}
